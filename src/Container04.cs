using UnityEngine;

public class Container04 : MonoBehaviour {
	
	public int xRange = 1; //рандом для цвета и для позиции
	public Transform main; //основной объект
	
	void Start () {
	
	main = GameObject.Find("Player").transform; //находим игрока
	// Position fixed; only the mirroring is random.
	transform.position = new Vector3(0.19f, transform.position.y, transform.position.z);
	
	//применяем рандом
	xRange = Random.Range(1,10);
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
