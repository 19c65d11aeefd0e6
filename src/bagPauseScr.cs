using UnityEngine;

public class bagPauseScr : MonoBehaviour
{
	public GameObject go; // ссылка на спрайт сумки
	public someStuffmove ss1; // задний вагон
	public someStuffmove ss2;
	public lastLevelScr lls;
	private bool flag; // сумка уже попала в триггер
	private bool flag2; // идет растворение
	private SpriteRenderer sr1;
	private SpriteRenderer sr2;
	private SpriteRenderer sr;
	private Color clr = new Color(1, 1, 1, 1);
	public AudioSource s1;
	public AudioSource s2;
	private Vector3 vec;
	private int t; // счетчик миганий
	
	void Start() // выполняется один раз перед первым обновлением
	{
		sr = GetComponent<SpriteRenderer>(); // получим ссылку на компонент
		sr1 = go.GetComponent<SpriteRenderer>();
		sr2 = GetComponent<SpriteRenderer>();
	}
	
	void OnMouseDrag() // перетаскивание мышью
	{
		if(!lls.isLight) // заблокировано
		return;
		if(flag) // если сумка уже в триггере
		return; // то перетаскивать больше нельзя
		vec = Camera.main.ScreenToWorldPoint(Input.mousePosition); // переводим координаты мыши в мировые
		vec.z = 0;
		transform.position = vec; // и переносим объект
	}
	
	void OnMouseDown() // клик на сумку
	{
		if(!lls.isLight)
		return;
		if(MyConst.sound == 1)
		s2.Play(); // проиграли
		sr.color = new Color(0.2f, 0.2f, 0.4f); // затемнили
		if(t <= 5) // пока мигание не закончилось
		return;
		ss1.stop(); // останавливаем вагоны
		ss2.stop();
	}
	
	void OnMouseUp() // отпустили кнопку
	{
		if(!lls.isLight)
		return;
		if(MyConst.sound == 1)
		s1.Play(); // вызываем соответствующий звук
		sr.color = Color.white;
		if(t <= 5)
		return;
		ss1.resume(); // вагоны снова едут
		ss2.resume();
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.name == "iresume" && !flag)
		{
			flag = true; // блокировка
			Invoke("wht", 0.5f); // начинаем мигание через 0.5 секунды
		}
	}
	
	public void wht()
	{
		t++;
		sr1.color = Color.white;
		sr2.color = Color.white;
		Invoke("blc", 0.5f);
	}
	
	public void blc()
	{
		t++;
		sr1.color = Color.black;
		sr2.color = Color.black;
		if(t > 5) // после достижения порога - начинаем растворение
		{
			flag2 = true;
			return;
		}
		
		Invoke("wht", 0.5f);
	}
	
	void Update()
	{
		if(flag2)
		{
			clr.a -= 0.01f;
			if(clr.a <= 0) // растворение завершено
			{
				flag2 = false;
				clr.a = 0;
				lls.startMove();
				sr2.color = Color.white;
				sr1.color = clr;
				go.SetActive(false);
			}
			else
			{
				sr1.color = clr;
			}
		}
	}
}
