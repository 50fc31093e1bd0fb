using UnityEngine;

public class Grids : MonoBehaviour {
	
	 public Transform main; //Основной объект
	
	void Start () {
	main = GameObject.Find("Player").transform; //находим игрока
	}
	
	
	void Update () {
	 if(transform.position.z<=main.transform.position.z-5) //если позиция контейреа проигналась для игрока и прошла мимо, то удаляем объект
	Destroy(gameObject); //удаляем
	
	}
	
	
	/// <summary>
	/// Grid crashes regardless of jump or crouch state.
	/// </summary>
	void OnTriggerEnter (Collider other) {
	
	if(other.tag =="Player" && !Controller.playerCrashed && Controller.canPlay ==true) //если врезались
	{
	
	Destroy(GameObject.Find ("PlayerShadow")); //удаление тени
	GameObject.Find ("PlayerObject").SendMessage("Fall",SendMessageOptions.DontRequireReceiver); //запускаем анимацию, что врезались в пример
	
	}
	}
	
}
