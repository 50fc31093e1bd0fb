using UnityEngine;

/// <summary>
/// Pause button; pausing zeroes the time scale, so resume must restore it to 1 before gameplay
/// moves again.
/// </summary>
public class Pause : MonoBehaviour {
	
	
	public GUISkin mainSkin; //Механика GUI
	public Texture buttonMenuTexture;//Текстура кнопки
	public Texture buttonContinueTexture;//Текстура кнопки
	
	//Координаты кнопки
	public float positionXMenu = 200;
	public float positionYMenu = 200;
	public float sizeXMenu = 400;
	public float sizeYMenu = 200;
	
	//Координаты кнопки
	public float positionXContinue = 200;
	public float positionYContinue = 200;
	public float sizeXContinue = 400;
	public float sizeYContinue = 200;
	
	public GameObject BackGroundLoadingHome;//Предмет Загрузок
	
	
	
	void Update () {
	// Touch path: a release over this GUITexture pauses; the guard keeps a second tap from
	// re-pausing.
	if ((Input.GetMouseButtonUp(0))&&(GetComponent<GUITexture>().HitTest(Input.mousePosition)))//Клик по текстуре паузы
	{
		if(!Controller.isPaused)
		{
		Controller.volume = 0;//Выключаем звук
		Time.timeScale = 0;//Остановить время
		Controller.isPaused = true;  //приостановить игру
		}
	}
	
	}
	/// <summary>
	/// Mouse path for desktop builds; same steps as the touch path in Update.
	/// </summary>
	void OnMouseDown()//Клик паузы для пк
	{
		if(!Controller.isPaused)
	{
	Controller.volume = 0;
	Time.timeScale = 0;
	Controller.isPaused=true;
	}
		
	}
	
	
	void OnGUI()//Вывод на экран
	{
	
	//Запуск скина
	GUI.skin = mainSkin;
	
	
	
	
	
		// Buttons are drawn only while paused; OnGUI still runs with timeScale 0, so they stay
		// clickable.
		if (Controller.isPaused) {
		
			
			if (GUI.Button(new Rect(positionXMenu, positionYMenu, sizeXMenu, sizeYMenu), buttonMenuTexture))//Кнопка выхода в меню
			{
				// Time scale is restored before loading the menu, otherwise the next scene would
				// start frozen.
				Controller.volume = 5;
				Time.timeScale = 1;
				Application.LoadLevel("MenuMain");
				Destroy(gameObject);
				}
			
			if (GUI.Button(new Rect(positionXContinue, positionYContinue, sizeXContinue, sizeYContinue), buttonContinueTexture))//Кнопка продолжения игры
			{
				Controller.volume = 5;
				Time.timeScale = 1;
				Controller.isPaused = false;
			}
		}
	}
}
