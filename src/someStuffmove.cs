using UnityEngine;

public class someStuffmove : MonoBehaviour
{
	public Transform girl;
	public Transform boy;
	public float min;
	public float max;
	
	private float shelf;
	private Transform tr;
	private Vector3 vec; // вектор позиции, который будем изменять
	private bool flag;
	
	private float speed = -0.15f; // скорость движения вагона

	void Start()
	{
		shelf = speed; // сохранили скорость
		tr = transform;
		vec = tr.localPosition; // и его координаты как локальные
	}

	void FixedUpdate()
	{
		vec.y += speed;
		if(vec.y < min) // если он достиг края картинки
		vec.y = max; // то мы его перемещаем в начало
		tr.localPosition = vec;
	}
	
	public void resume() // возобновление движения
	{
		speed = shelf;
	}
	
	public void stop() // остановка вагона
	{
		speed = 0;
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.name == "Girl" || other.name == "Player")
		{
			if(!flag)
			{
				girl.position = new Vector3(4, -1.6f, 0);  
				boy.position = new Vector3(3, -1.6f, 0); // возвращаем персонажей на исходные позиции
			}
		}
	}
}
