using UnityEngine;

public class Container02 : MonoBehaviour {
	
	public Transform main; //основной объект


	void Start () {
	main = GameObject.Find("Player").transform; //находим игрока
	transform.position = new Vector3(0.1979978f, transform.position.y, transform.position.z); 
	}
	
	void Update () {
	 if(transform.position.z<=main.transform.position.z-5) //если позиция контейреа проигналась для игрока и прошла мимо, то удаляем объект
	Destroy(gameObject); //удаляем
	
	
	
	
	}
}
