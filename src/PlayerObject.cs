using UnityEngine;
using System.Collections;

/// <summary>
/// Handles steering tilt, swipe and key input, jump and crouch timing, and the crash and pickup
/// reactions sent by other objects.
/// </summary>
public class PlayerObject : MonoBehaviour {
	
	public AnimationClip playerFall; //анимации в пример той, что врезался
	public AudioClip money; //клипы звука сбора денег, часов, магнита
	public AudioClip times; //клипы звука сбора часов для замедления времени
	public AudioClip magnet; //клипы звука сбора магнита, чтобы денежки притянуло
	
	public GameObject fuelController; //Предмет топлива
	public GameObject scoreTable; //таблица очков
	
	public float zRot; //переменная, которая отвечает за поворот игрока
	public float zRot2;
	
	public AnimationClip run;  //анимации бега, прыжка, присяда
	public AnimationClip jump;
	public AnimationClip jump02;
	public AnimationClip crouch;
	
	public AudioClip skateUp; //клипы звука взлёт и посадка
	public AudioClip skateDown;
	public AudioClip crash; //клипы звука, если игрок врезался
	public GameObject playerShadow; //предмет тени игрока
	
	
	private int JumpAnimation=1; //переменная, отвечает за анимацию прыжка с рандомом
	
	
	
	public Vector2 firstPressPos;
    public Vector2 secondPressPos;
    public Vector2 currentSwipe;
	

	
	


	/// <summary>
	/// Renames itself so obstacles can find it with GameObject.Find("PlayerObject") and send Fall
	/// to it.
	/// </summary>
	void Start () {

	gameObject.name = "PlayerObject"; //Название игрока
	transform.parent = GameObject.Find("Player").transform; //Устанавлваем игрока родителем
	
	fuelController = GameObject.Find ("FuelController"); //устанавливаем топливо
	playerShadow = GameObject.Find ("PlayerShadow"); //устанавливаем тень
	
	 Controller.isJumping =false; //пока не прыгнул
	Controller.isCrouch = false; //пока не присел
	
	
	}
	
	
	void Update () {
	
	
	
	
	
	
			if(!Controller.playerCrashed && Controller.canPlay ==true) //если игрок не врезался и можем управлять
		{
			// Управления для смартфона (нажатие)
		/////////////////////////////////////////////
		
			float targetRot = -Input.acceleration.x * 60; //Считывание с изменения по воротам
		
			zRot = Mathf.Lerp(zRot, targetRot, Time.deltaTime * 5); //Управление по воротам с плавностью
		
			transform.rotation = Quaternion.Euler(new Vector3(0f, -zRot, 0f)); //Устанавливаем управление по воротам игрока
			
			
			//НАЖАТИЕ игрока
			if(Input.touchCount > 0)//Select Finger 
        {
            Touch touch = Input.GetTouch(0);//считывание нажатий по экрану телефона
            if(touch.phase == TouchPhase.Began)//будет считывать начало клика
            {
                // Start point is kept across frames because Began and Ended arrive in different
                // frames.
                firstPressPos = new Vector2(touch.position.x, touch.position.y);//выборка координат первоначальных
            }
            if(touch.phase == TouchPhase.Ended)//конец касания
            {
                secondPressPos = new Vector2(touch.position.x, touch.position.y); 
                currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
                // Normalized so the direction test does not depend on swipe length; a tap gives a
                // zero vector and triggers nothing.
                currentSwipe.Normalize(); //считывание координат первоначальных с палец
				
				
				
			//СВАЙП
			if(currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f && Controller.canPlay ==true && !Controller.isJumping && !Controller.isCrouch) //если свайпили вверх и можем играть и не прыгали и не присели
			StartCoroutine(Jump()); //запуск функции для прыжка
			// Only near-vertical swipes count: |x| under 0.5 of the unit vector, roughly within 30
			// degrees of vertical.
			if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f && Controller.canPlay ==true && !Controller.isJumping && !Controller.isCrouch) //если свайпили вниз и можем играть и не прыгали и не присели
			StartCoroutine(Crouch()); //запуск функции
			}
        }
		
		
		
			//УПРАВЛЕНИЕ клавишами
			if(Input.GetKey("up") && Controller.canPlay ==true && !Controller.isJumping && !Controller.isCrouch) //Если нажали кнопку вверх и можем играть и не прыгали и не присевали
		StartCoroutine(Jump()); //запуск функции прыжка
		// GetKey fires every frame while held; the isJumping and isCrouch guards prevent stacked
		// coroutines.
		if(Input.GetKey("down") && Controller.canPlay ==true && !Controller.isJumping && !Controller.isCrouch) //Если нажали кнопку вниз и можем играть и не прыгали и не присевали
		StartCoroutine(Crouch()); //запуск функции присяда
		
		}
	}
	
	/// <summary>
	/// Called through SendMessage by obstacles. canPlay is cleared first so pending Jump or Crouch
	/// coroutines do not resume running.
	/// </summary>
	IEnumerator Fall() //объявление функции, для падения
	{
	transform.parent.GetComponent<AudioSource>().Stop(); //останавливаем звук бега
	Controller.canPlay = false; //не можем играть, отбираются права
	Controller.playerCrashed = true; //врезался игрок
	GetComponent<Animation>().Play(playerFall.name); //запуск анимации, что врезался
	GetComponent<AudioSource>().PlayOneShot(crash); //Отыгрываем звук, что врезался
	// One second lets the fall animation play before the score table appears.
	yield return new WaitForSeconds(1); //ждём определённое время
	Instantiate(scoreTable); //выводим таблицу с очками
	}
	
	/// <summary>
	/// Waits 4 seconds then ends the run; unlike Fall it leaves canPlay and the run sound
	/// unchanged.
	/// </summary>
	IEnumerator NoFuel()//объявление функции, если отсуствует топливо
	{
	yield return new WaitForSeconds(4);
	Controller.playerCrashed = true; //то мы врезались
	GetComponent<Animation>().Stop(); //останавливаем анимации
	Instantiate(scoreTable);//таблица с очками вывод
	}
	
	void Money()//объявление функции, для сбора денег
	{
	GetComponent<AudioSource>().PlayOneShot(money); //отыгрываем звук монетки
	// Each coin is worth 10 times the multiplier, e.g. 30 with times at 3.
	Controller.money += 10*Controller.times;//прибавляем к очкам деньги
	}
	
	void Times()//объявление функции, времени
	{
	GetComponent<AudioSource>().PlayOneShot(times);//отыгрываем звук часов для замедления
	// Multiplier only grows; it is never reduced here.
	Controller.times++;//увеличиваем по одному множитель
	}
	
	void MagnetSound()//объявление функции, для сбора магнита
	{
	GetComponent<AudioSource>().PlayOneShot(magnet);//отыгрываем звук магнита
	}
	
	IEnumerator Jump() // объявление функции для прыжка
	{
	// Random.Range with ints excludes the upper bound, so the result is 1 or 2.
	JumpAnimation = Random.Range(1,3); //установка рандома от 1 до 2 анимации
	
	if(JumpAnimation == 1)//если 1 анимация
	GetComponent<Animation>().Play(jump.name); //то проигрываем первую анимацию
	
	if(JumpAnimation == 2)//если 2 анимация
	GetComponent<Animation>().Play(jump02.name);//то проигрываем вторую анимацию
	
	playerShadow.GetComponent<Animation>().Play("PlayerShadow"); //отыгрываем анимацию тени
	
	transform.parent.GetComponent<AudioSource>().Stop(); //останавливаем бег
	GetComponent<AudioSource>().PlayOneShot(skateUp);//запускаем звук взлёта
	Controller.isJumping =true;//да, мы прыгнули
	// Jump lasts 0.6 seconds; obstacle triggers check isJumping during this window.
	yield return new WaitForSeconds(0.6f); //ждём определённое время
	// After a crash the flags stay set and the run animation is not restarted, so the fall
	// animation is kept.
	if(Controller.canPlay == true) //если можно играть
	{
		Controller.isJumping =false; //уже не прыгаем
		GetComponent<AudioSource>().PlayOneShot(skateDown); //проигрываем звук падения
		GetComponent<Animation>().Play(run.name); //запускаем бег
		transform.parent.GetComponent<AudioSource>().Play(); //проигрываем звук бега
	}
	}
	
	IEnumerator Crouch() //объявление функции для присяда
	{
	GetComponent<Animation>().Play(crouch.name); //проигрываем анимацию присяда
	Controller.isCrouch =true;//да, мы присели
	yield return new WaitForSeconds(0.6f); //ждём определённое время
	// As in Jump, isCrouch stays true after a crash.
	if(Controller.canPlay == true) //можем играть
	{
		GetComponent<Animation>().Play(run.name); //запускаем бег
		Controller.isCrouch =false; //не присаживались
	}
	}
	
}
