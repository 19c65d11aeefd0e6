using UnityEngine;

public class lvlPlayerScr : MonoBehaviour
{

	const float k_GroundedRadius = .2f;
	public static lvlPlayerScr instance; // статическая ссылка на персонажа
	
	private Transform tr; // ссылка на наш трансформ
	private Rigidbody2D rb; // Ссылки на другие компоненты
	private ConstantForce2D cf;
	private Animator animator;
	
	private bool isDie; // метки
	private bool isJump;
	
	public float speed; // основная скорость
	public float jumpPower; // сила толчка
	
	public bool isGrounded; // метка в воздухе или на земле
	public bool myBlock; // управляемая блокировка движения
	public Transform m_GroundCheck; // проверяем от какого именно коллайдера персонаж получает опору, эта точка должна находиться немного ниже спрайта
	private float mySpeed; // текущая скорость
	
	private Vector2 vec = new Vector2(0, 0);
	

	public bool isBlock; // вообще полная блокировка управления
	
	private bool m_FacingRight = true; // вправо смотрим

	float maxSpeed = 9; // потолок скорости
	
	void Awake() // Вызывается при создании объекта со скриптом, она завершается до любых методов Start
	{
		tr = transform; 
		cf = GetComponent<ConstantForce2D>(); // прикрепленные компоненты получаем таким образом
		rb = GetComponent<Rigidbody2D>();
		animator = GetComponent<Animator>();
		isBlock = false; // сначала не блокированы
	}
	
	void Start() // Вызывается перед первым кадром обновления сцены, но все методы Awake уже завершены к этому моменту
	{
		
	}
	
	void Update() // вызывается каждый кадр
	{
		if(isBlock) // блокировки на данный момент
		{
			vec.y = rb.velocity.y; // вертикальную скорость оставляем как есть
			vec.x = 0;
			rb.velocity = vec; // передали этот вектор нашем Rigidbody2D
			animator.SetFloat("speed", 0); // Передали аниматору статус
			return;
		}
		if(myBlock)
		{
			return; // операторы ниже не будут выполняться пока эта метка не снята
		}
		
		Collider2D[] colliders = Physics2D.OverlapCircleAll(m_GroundCheck.position, k_GroundedRadius); // все коллайдеры в окружности под персонажем
		isGrounded = false; // сначала считаем что мы в воздухе
		
		for(int i = 0; i < colliders.Length; i++) 
		{
			if(colliders[i].gameObject != gameObject && colliders[i].gameObject.tag != "Player" && colliders[i].gameObject.tag != "noJump" && colliders[i].gameObject.tag != "hut") isGrounded = true; // ищем хоть одно пересечение отличное от него самого
		}
		
		vec.y = rb.velocity.y; // указываем новую скорость
		vec.x = mySpeed;
		rb.velocity = vec;
		
		animator.SetFloat("speed", Mathf.Abs(mySpeed)); // передали
		if(roomScr.progress > 1 && roomScr.progress < 33)
		animator.SetBool("ground", isGrounded); // передали
		else
		animator.SetBool("ground", true);
	}
	
	public void goLeft()
	{
		
		if(isBlock)
		{
			return;
		}

		mySpeed = -speed;
		if (m_FacingRight) // если смотрим вправо - переворачиваем
		{
			Flip();
		}
		
	}
	
	public void goRight()
	{
		
		if(isBlock)
		{
			return;
		}

		mySpeed = speed;
		if (!m_FacingRight) // если влево переделываем на право
		{
			Flip();
		}
		
	}
	
	public void goStop()
	{
		mySpeed = 0;
	}
	
	public void goJump()
	{
		if(isBlock)
		{
			return;
		}
		jump();
	}
	
	public void jump()
	{
		if(isGrounded)
		{
			rb.AddForce(new Vector2(0, jumpPower)); // приложили силу
			isJump = true; // пометили что в состоянии прыжка
		}
	}
	
	public void Flip()
	{
		m_FacingRight = !m_FacingRight; // инвертировали значение и теперь оно иное
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale; // получили значение связанное с текущим значением смотрящего направления
	}
	
	public void Set(float x, float y) // явные назначения перемещения
	{
		tr.position = new Vector3(x, y, 0);
	}
	
	public void SetX(float x)
	{
		tr.position = new Vector3(x, tr.position.y, 0);
	}
	
	public void SetY(float y)
	{
		tr.position = new Vector3(tr.position.x, y, 0);
	}
	
	void keyboardMove() // с применением клавиатуры (для редакции проще)
	{
		if(Input.GetKeyDown(KeyCode.W))
		{
			jump();
		}
		
		if (Input.GetKey(KeyCode.A))
		{
			mySpeed = -speed;
			if (m_FacingRight)
			{
				Flip();
			}
		}else if (Input.GetKey(KeyCode.D))
		{
			mySpeed = speed;
			if (!m_FacingRight)
			{
				Flip();
			}
		}else
		{
			mySpeed = 0;
		}
		
		if(Input.GetKey(KeyCode.S))
		{
		}
	}

}
