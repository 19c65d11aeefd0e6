using UnityEngine;

public class endAnimbonus : MonoBehaviour
{
	public GameObject g1; // после завершения анимации вывести текст о конце и кнопку Home
	public GameObject g2; // собственно сам персонаж с неконтроллируемой анимацией
	public float t1; // время секундах через которое вызвать функцию do1
	public float t2;
	public float t3;
	private SpriteRenderer sr;
	
	void OnEnable()
	{
		g1.SetActive(false); // скрыть панель текста - ведь действие еще не закончилось
		sr = g2.GetComponent<SpriteRenderer>(); // получить ссылку на компонент SpriteRenderer
		Invoke("do1", t1); // вызвать выполнение функции do1 через t1 секунд
		Invoke("do2", t2);
		Invoke("do3", t3);
	}

	void Update()
	{
	
	}
	
	public void do1()
	{
		sr.flipX = true;
	}

	public void do2()
	{
		sr.flipX = false;
	}

	public void do3()
	{
		g1.SetActive(true);
		g2.SetActive(false);
		GameObject.Find("_Scriptor").GetComponent<bonusWorldScr>().goend2();
	}
}
