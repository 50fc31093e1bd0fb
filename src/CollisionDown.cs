using UnityEngine;

public class CollisionDown : MonoBehaviour {
	
	public Transform main; //основной объект


	void Start () {
	main = GameObject.Find("Player").transform; //находим игрока
	
	}
	
	
	
	
	void Update () {
	
	
	if(transform.position.z<=main.transform.position.z-5) //если позиция контейреа проигналась для игрока и прошла мимо, то удаляем объект
	Destroy(gameObject); //удаляем
	}
	
	
	/// <summary>
	/// Low obstacle: a jump clears it, so isJumping skips the crash.
	/// </summary>
	void OnTriggerEnter (Collider other) {
	if(other.tag =="Player" && !Controller.playerCrashed && !Controller.isJumping && Controller.canPlay ==true)//Если игрок врезался
	{
	// Shadow is destroyed before Fall, so Jump's shadow lookup fails after a crash.
	Destroy(GameObject.Find ("PlayerShadow"));//удаляем тень
	// DontRequireReceiver keeps the call silent if the receiver has no Fall method.
	GameObject.Find ("PlayerObject").SendMessage("Fall",SendMessageOptions.DontRequireReceiver); //запускаем анимацию, что врезались в пример
	}
	}
	
}
