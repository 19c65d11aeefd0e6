using UnityEngine;

public class lvlCamera : MonoBehaviour
{
	public float needWidth = 8; // нужная ширина - размер камеры считается по соотношению сторон
	
	void Awake() // Вызывается при создании объекта - первый вызов
	{
		Camera.main.orthographicSize = needWidth / Screen.width * Screen.height; // подгоняем размер камеры под соотношение сторон экрана
	}

	// Use this for initialization
	void Start() // Вызывается перед первым обновлением
	{

	}

	// Update is called once per frame
	void Update() // вызывается при обновлении кадра
	{

	}
}
