using UnityEngine;
using UnityEngine.UI;

public class levelPause : MonoBehaviour
{
	public GameObject pauseBlock; // блок паузы, который двигаем
	
	private RectTransform rt;
	private bool isStart;
	private bool isFinish; // блокировка кнопок при передвижении
	private float startPos; // стартовое положение блока в него и надо вернуться по окончанию
	
	private float speed = 20; // скорость движения блока
	
	void Awake()
	{
		
	}

	// Use this for initialization
	void Start()
	{
	isStart = true; // начало запуска нашего окна паузы
	rt = pauseBlock.GetComponent<RectTransform>(); // ссылка на необходимый нам компонент
	startPos = rt.localPosition.y; // берем начальное значение позиции по оси y
	
	}
	
	void OnEnable()
	{
	isStart = true; // начало запуска нашего окна паузы
	Time.timeScale = 0; // мировое ускорение - на нуле время остановлено.
	}

	// Update вызывается каждый раз при обновлении кадра на экране

	void Update()
	{
		if(isStart) // блок паузы едет к низу
		{
		Vector3 vec = rt.localPosition; // берем позицию объекта
		if(vec.y > startPos - 280) // если верно - то мы еще не достигли крайнего положения, а значит будем сдвигать дальше
		rt.localPosition = new Vector3(0, rt.localPosition.y-speed, 0); // присваиваем вектор целиком - одиночное значение в localPosition задать нельзя
		else
		{
		rt.localPosition = new Vector3(0, startPos - 280, 0); // иначе ставим в максимальное положении и больше не сдвигаем
		isStart = false; // положение достигнуто можно больше не сдвигать
		}
		}

		if(isFinish) // то же самое совершенно но обратное направление
		{
		Vector3 vec = rt.localPosition;
		if(vec.y < startPos)
		rt.localPosition = new Vector3(0, rt.localPosition.y+speed, 0);
		else
		{
		rt.localPosition = new Vector3(0, startPos, 0);
		isFinish = false;
		gameObject.SetActive(false); // и наш объект закрывается
		Time.timeScale = 1; // возвращаем нормальное время
		}
		}
	}
	
	public void clkMenu()
	{
		// получим ссылку на скрипты и проиграем звук
		if(Application.loadedLevel == 13) // бонусного
		GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().playSound(0);
		else
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
		Application.LoadLevel(0); 
		Time.timeScale = 1;
	}
	
	public void clkSound() // реагируем на кнопку Sound - играем звук
	{
		if(Application.loadedLevel == 13) // бонусного
		GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().playSound(0);
		else
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
	}
	
	public void clkMusic() // реагируем на кнопку Music
	{
		if(Application.loadedLevel == 13) // бонусного
		GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().playSound(0);
		else
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
	}
	
	public void resumeGame() // вернуть игру - сдвигаем блок в обратном направлении (стартовое положение).
	{
		if(Application.loadedLevel == 13) // бонусного
		GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().playSound(0);
		else
		GameObject.Find("_Scriptor").GetComponent<worldScr>().playSound(0);
		isStart = false;
		isFinish = true;
	}
}
