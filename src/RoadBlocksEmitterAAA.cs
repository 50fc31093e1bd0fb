using UnityEngine;
using System.Collections;

public class RoadBlocksEmitterAAA : MonoBehaviour {
	
	
	public GameObject[] vehicles; //массив машин для эмиттера
	
	public float interval = 1f; //интверал задержки
		
	/// <summary>
	/// Start doubles as the spawn loop: Emitter restarts it, giving a new 1 to 1.2 second wait each
	/// cycle.
	/// </summary>
	IEnumerator Start () 
	{
	
	interval = Random.Range(1f,1.2f); //запуск рандома задержки
	yield return new WaitForSeconds (interval); //запуск эмиттера
	Emitter();
	}
	
	
	void Emitter () //объявление функции эмиттера
	{
	// No spawn after a crash, without fuel, or when control is off, but the loop keeps running.
	if(!Controller.playerCrashed && Controller.fuel == true && Controller.canPlay ==true){
	
	// Index range 0 to 39, so the array needs at least 40 entries.
	GameObject g =Instantiate(vehicles[Random.Range (0,40)]) as GameObject; //запускаем эмиттер случайной автомашинки
	

		
		
	// Takes x and z from the emitter and keeps the prefab's own height.
	g.transform.position = new Vector3(transform.position.x, g.transform.position.y, g.transform.position.z); //задаём начальную позицию по оси Х
	
	g.transform.position = new Vector3(g.transform.position.x, g.transform.position.y, transform.position.z); //задаём начальную позицию по оси Z
			
		
	}
	StartCoroutine(Start ()); //запуск интервала
	}
}
