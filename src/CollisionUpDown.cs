using UnityEngine;

public class CollisionUpDown : MonoBehaviour {
	public Transform main;


	void Start () {
	main = GameObject.Find("Player").transform;
	
	}
	
	
	
	
	void Update () {
	 if(transform.position.z<=main.transform.position.z-5) //если позиция контейреа проигналась для игрока и прошла мимо, то удаляем объект
	Destroy(gameObject); //удаляем
	
	}
	
	
	/// <summary>
	/// Full-height obstacle: neither jumping nor crouching avoids it.
	/// </summary>
	void OnTriggerEnter (Collider other) {
	if(other.tag =="Player" && !Controller.playerCrashed && Controller.canPlay == true) //если врезались
	{
	Destroy(GameObject.Find ("PlayerShadow"));//удаление тени
	GameObject.Find ("PlayerObject").SendMessage("Fall",SendMessageOptions.DontRequireReceiver); //запускаем анимацию, что врезались в пример
	}
	}
}
