using UnityEngine;

public class CenterObject : MonoBehaviour
 {
	
	public Transform main; //Основной объект
	
	void Start () {
	main = GameObject.Find("Player").transform; //находим игрока
	// Fixed lateral position, overriding the prefab's x.
	transform.position = new Vector3(0.19f, transform.position.y, transform.position.z); 
	}
	
	void Update () {
	 if(transform.position.z<=main.transform.position.z-5) //если позиция контейреа проигналась для игрока и прошла мимо, то удаляем объект
	Destroy(gameObject); //удаляем
	}
	
	
}
