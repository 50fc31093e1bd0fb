using UnityEngine;

public class CollisionUp : MonoBehaviour {
	
	public Transform main;


	void Start () {
	main = GameObject.Find("Player").transform;
	
	}
	
	
	
	
	void Update () {
	
	
	 if(transform.position.z<=main.transform.position.z-5) //если позиция контейреа проигналась для игрока и прошла мимо, то удаляем объект
	Destroy(gameObject); //удаляем
	}
	
	
	/// <summary>
	/// High obstacle: crouching passes under it.
	/// </summary>
	void OnTriggerEnter (Collider other) { 
	if(other.tag =="Player" && !Controller.playerCrashed&& !Controller.isCrouch && Controller.canPlay ==true) //Если врезались
	{
	Destroy(GameObject.Find ("PlayerShadow")); //удаляем тень
	GameObject.Find ("PlayerObject").SendMessage("Fall",SendMessageOptions.DontRequireReceiver); //запускаем анимацию, что врезались в пример
	}
	}
	
}
