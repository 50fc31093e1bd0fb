using UnityEngine;

public class CenterObjectflip : MonoBehaviour {
	
	public int xRange = 1;//сдвиг по оси координат
	public Transform main; //основной объект
	
	void Start () {
	main = GameObject.Find("Player").transform; //устанавливаем игрока
	transform.position = new Vector3(0.19f, transform.position.y, transform.position.z); //задаём позицию по оси
	xRange = Random.Range(1,10); //Применяем рандом
	// Mirrors the model by negative x scale; 5 in 9 chance of the flipped version.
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
