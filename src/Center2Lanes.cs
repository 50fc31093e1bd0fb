using UnityEngine;

public class Center2Lanes : MonoBehaviour {
	
	public int xRange = 1; //переменная для эмиттера, будет изменять позицию контейнеров
	
	public Transform main; //Основной объект
	
	void Start () {
	main = GameObject.Find("Player").transform; //находим игрока
	// Integer range 1 to 9: values 1-5 pick left and 6-9 right, so left is slightly more likely, 5
	// in 9.
	xRange = Random.Range(1,10);//запускается рандом для позиции контейнера
	
	if(xRange <=5) { //если лево
	transform.position = new Vector3(-0.42f, transform.position.y, transform.position.z); //устанавливается позиция слева
	}
	if(xRange >=6) //если право
	{
	transform.position = new Vector3(0.19f, transform.position.y, transform.position.z); //устанавлваем позицию справа
	}
	}
	
	
	void Update () {
	 // Removed once 5 units behind the player, keeping the number of spawned obstacles bounded.
	 if(transform.position.z<=main.transform.position.z-5) //если позиция контейреа проигналась для игрока и прошла мимо, то удаляем объект
	Destroy(gameObject); //удаляем
	}
}
