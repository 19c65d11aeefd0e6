using UnityEngine;
using UnityEngine.UI;

public class levelButton : MonoBehaviour
{
	public int id; // ид конкретной кнопки - должен совпадать с номером уровня

	void OnEnable() // вызывается при активации кнопки
	{
	if(id == 11) return;
	if(id == 0) id = int.Parse(transform.GetChild(0).GetComponent<Text>().text); // иначе если не задан ид по инспектору - можно его просто найти
	if(PlayerPrefs.GetInt("level", 1) >= id) // проверка сохраненных данных находим уровень - если достаточен для Открытия доступа - то открывает
	GetComponent<Button>().interactable = true;
	else
	GetComponent<Button>().interactable = false;
	}
	
	void Start()
	{
		if(id == 0) id = int.Parse(transform.GetChild(0).GetComponent<Text>().text);
	}

	void Update()
	{
	}
	
	public void clkLevel() // подключено к кнопке - запуск конкретного уровня
	{ // сцена уровня смещена на 2 относительно его номера
		Application.LoadLevel(id+2);
	}

}
