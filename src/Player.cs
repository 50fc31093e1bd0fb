using UnityEngine;

public class Player : MonoBehaviour {
	
	
	public bool turbo = false;//прибавление скорости
	
	public bool gameEnd =false; //график геймы завершён
	
	
	
	/// <summary>
	/// Resets speed to 8 each run because Controller.speed is shared static state that outlives the
	/// scene.
	/// </summary>
	void Start () {
	gameEnd = false; //задаём значение конца игры
	Controller.speed =8; //задаём значение скорости
	}
	
	
	
	void Update () {
	
	
	
	
	
	
	
	if(Input.GetKey("left") && !Controller.playerCrashed && Controller.canPlay) //управление стрелками
	{
	// Arrow keys move 2 units per second sideways, independent of frame rate.
	transform.position = new Vector3(transform.position.x - 2*Time.deltaTime, transform.position.y, transform.position.z);
	}
	
	if(Input.GetKey("right") && !Controller.playerCrashed && Controller.canPlay)//управление стрелками
	{
	transform.position = new Vector3(transform.position.x + 2*Time.deltaTime, transform.position.y, transform.position.z);
	}
	
	
	
	
	
	//Увеличиваем автоматически скорость игры
	if(Controller.speed<=20)//пока не достигнет максимальной скорости
	Controller.speed += 0.04f*Time.deltaTime;
	
	//Управление
	if (!Controller.playerCrashed){//если игрок не в кокнтейнере
	// Forward motion stops only on crash, so the rider keeps moving while canPlay is false but not
	// crashed.
	transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + Controller.speed*Time.deltaTime); //Увеличиваем скорость перемещения
	Controller.distance += Controller.speed*Time.deltaTime; // the same step counts as distance for the score
	}
	
	
	
	if(!Controller.playerCrashed && Controller.canPlay ==true){//если игрок не врезался и можем играть
	transform.position = new Vector3(transform.position.x + Input.acceleration.x*Time.deltaTime*8, transform.position.y, transform.position.z); //Управление смартфона считывание переменной
	
	
	// Clamps to a value just inside each bound so the check does not fire again next frame;
	// lateral range is about -0.79 to 1.07.
	if(transform.position.x>=1.08f) //Ограничение влево
	transform.position = new Vector3(1.07f, transform.position.y, transform.position.z); //Расчётное значение
	
	if(transform.position.x<=-0.8f) //Ограничение вправо
	transform.position = new Vector3(-0.79f, transform.position.y, transform.position.z);  //Расчётное значение
	
	
	
	
	}
	
	
	
	
	
	
	
	
	}
	
	
}
