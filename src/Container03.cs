using UnityEngine;

public class Container03 : MonoBehaviour {
	
	public int xRange = 1; //сдвиг по оси координат
	public Transform main; //основной объект
	
	void Start () {
	main = GameObject.Find("Player").transform; //устанавливаем игрока
	// Two independent rolls: one picks position, the second picks mirroring, giving four layouts.
	xRange = Random.Range(1,10); //Применяем рандом
	if(xRange <=5) { //если лево
	transform.position = new Vector3(-0.15f, transform.position.y, transform.position.z); //устанавливается позиция слева
	}
	if(xRange >=6) //если право
	{
	transform.position = new Vector3(0.53f, transform.position.y, transform.position.z); //устанавлваем позицию справа
	}
	xRange = Random.Range(1,10); //Применяем рандом
	if(xRange <=5) { //если лево
	transform.localScale = new Vector3(-1, transform.localScale.y, transform.localScale.z); //устанавливаем флип на горизонталь
	}
	if(xRange >=6) //если право
	{
	transform.localScale = new Vector3(1, transform.localScale.y, transform.localScale.z); //изменяем флип на горизонталь
	}
	
	
	}
	
	
	void Update () {
	
	 if(transform.position.z<=main.transform.position.z-5) //если позиция контейреа проигналась для игрока и прошла мимо, то удаляем объект
	Destroy(gameObject); //удаляем
	
	}
}
