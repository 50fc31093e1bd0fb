using UnityEngine;

public class CenterObjectLane010203 : MonoBehaviour {
	public Transform main;  //основной объект
	public int xRange = 1; //рандом, от 1 и до 3
	
	void Start () {
	main = GameObject.Find("Player").transform; //находим игрока
	// Gives 1, 2 or 3, each with equal chance, for three lanes.
	xRange = Random.Range(1,4); //устанавливаем рандом
	
	//Равноудалённая позиция
	if(xRange ==1) { //если 1
	transform.position = new Vector3(-0.69f, transform.position.y, transform.position.z);
	}
	if(xRange ==2) //если 2
	{
	transform.position = new Vector3(0, transform.position.y, transform.position.z); 
	}
	if(xRange ==3) //если 3
	{
	transform.position = new Vector3(0.68f, transform.position.y, transform.position.z); 
	}
	//Равноудалённая позиция
	
	}
	void Update () {
	 if(transform.position.z<=main.transform.position.z-5) //если позиция контейреа проигналась для игрока и прошла мимо, то удаляем объект
	Destroy(gameObject); //удаляем
	}
}
