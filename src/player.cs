using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
 
public class player : MonoBehaviour
{
	//скорость
	public float speed;
	//сила прыжка
	public float jumpForce;

    // компоненты для работы с отображением
	private SpriteRenderer sprite;
	//компонент для задерживания игрока
	private Rigidbody2D rigidbody;
	//компонент контролера анимации
	private Animator animator;
	/// <summary>
	/// Never read or written; the fish count lives in riba.
	/// </summary>
	private int fisch;
	public Text livesText;
	public Image liveimage;
	public Text keytext;
	public Text ribatext;
	private int hearth = 5;
	private int riba;
	private int key;
	public RectTransform gameOverPanel;
	public GameObject sunduk2;

	
	//метод, который вызывается после создания объекта
	private void Start ()
	{
        //компонент отображения
		sprite = GetComponentInChildren<SpriteRenderer>();
		//находим компонент задерживания
		rigidbody = GetComponent<Rigidbody2D>();
	    //компонент контролера анимации
		animator = GetComponentInChildren<Animator>();
        

	}
	
	//бновляет каждый фрейм
	private void Update ()
	{

		//бег, если нажата клавиша А или D (отрицательная скорость, если с право, положительная, если направо)
		if (Input.GetButton("Horizontal"))
		{
			Run();
		}
		else
		{
			animator.Play("idle");
		}

		
		{
			//прыжок, если нажата клавиша прыжка
			if (Input.GetButtonDown("Jump")) //Jump
				Jump();
		}
		
	}
	
	//метод, который отвечает за бег и его анимацию
	private void Run()
	{
		//находим направление в сторону, куда будет идти игрок
		Vector3 direction = transform.right * Input.GetAxis("Horizontal");
		
		//чтобы отобразить в реальный мир - двигаем объект в нужном направлении по времени
		transform.position = Vector3.MoveTowards(transform.position, transform.position + direction, speed * Time.deltaTime);
		//отображаем направление игрока
		sprite.flipX = direction.x < 0.0f;
	    animator.Play("run");

	}
		
	private void Jump()
	{
        //прибавляем вектор вверх с заданой силой в виде импульса
        rigidbody.AddForce(transform.up * jumpForce, ForceMode2D.Impulse);
	    
    }

	
	//Когда игрок с кем-то соприкоснулся
	 private void OnTriggerEnter2D(Collider2D collider)
	 {
	 
	 
	     // The hearth, key and riba branches below run in the same call, so they still update
	     // counters after this Destroy, which takes effect at frame end.
	     if (collider.gameObject.tag == "riba" || collider.gameObject.tag == "hearth" || collider.gameObject.tag == "key" )
	     {
	         Destroy(collider.gameObject);
	     
	     }

	     if (collider.gameObject.tag == "hearth")
	     {
	         Destroy(collider.gameObject);
             hearth = hearth + 1;
	         livesText.text = hearth.ToString();
	     }
         if(collider.gameObject.tag == "key")
	     {
             
	         Destroy(collider.gameObject);
             key = key + 1;
	         keytext.text = key.ToString();
         }
	     if ( collider.gameObject.tag == "sunduk" && key > 0)
	     {
	         riba += 20;
	         ribatext.text = riba.ToString();
	     }
         if (collider.gameObject.tag == "riba")
	     {
             
	         Destroy(collider.gameObject);
             riba = riba + 1;
	         ribatext.text = riba.ToString();
         }
     

	 }   

	 
	 private void OnCollisionEnter2D(Collision2D collision)
	 {
	     if (collision.gameObject.tag == "sprut" || collision.gameObject.tag == "ship" || collision.gameObject.tag == "sprut2")
	     {
	         hearth = hearth - 1;
	         livesText.text = hearth.ToString();
	         // Checks only for exactly zero, so a hit below zero never calls GameOver.
	         if (hearth == 0)
	         {
	             GameOver();
	         }
	     }

	     if (collision.gameObject.tag == "sunduk")
	     {
             
	     }

	 }





	 void  GameOver(){

         gameOverPanel.gameObject.SetActive(true);
	     // Stopping time freezes physics and deltaTime movement; Restart and nextlevel reset it to
	     // 1, or the loaded scene would start frozen.
	     Time.timeScale = 0;
	 }

	 public void Restart()
	 {
	     Time.timeScale = 1;
	     SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	 }

	 public void nextlevel()
	 {
	     Time.timeScale = 1;
	     // Loads by name, so "Level2" must be in the build settings.
	     SceneManager.LoadScene("Level2");
	 }
	

 }
