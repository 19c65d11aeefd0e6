using UnityEngine;

public class lvlGhostGirl : MonoBehaviour
{
	private worldScr ws;
	private bool isPass; // хотя-бы один раз она пересекла нас нашего коллайдера
	private bool isEnd; // завершен процесс
	private SpriteRenderer sr; // ссылка на соответствующий компонент которому управляем
	private Color clr = Color.white; // мы можем работать только c копией цвета - поэтому и тип color - понадобиться время от врмемени устанавливать sr.color именно с этим значением
	
	void Awake()
	{
		sr = GetComponent<SpriteRenderer>();
		ws = GameObject.Find("_Scriptor").GetComponent<worldScr>();
		isPass = false;
	}

	void Start()
	{

	}

	void FixedUpdate()
	{
		if(isPass && !isEnd)
		{
			clr.a -= 0.05f;
			if(clr.a <= 0)
			{
				clr.a = 0.0f;
				isEnd = true;
				ws.pass();
			}
			sr.color = clr;
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(!isPass && other.name == "Player")
		{
			isPass = true; // отмечаем проход
			ws.boy.isBlock = true; // блокируем управление персонажем
		}
	}
}
