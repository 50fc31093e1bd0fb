/*
 * Each frame, zeroes the shadow's world rotation so it stays flat and unturned.
 */
using UnityEngine;

public class PlayerShadow : MonoBehaviour {
	
	
	
	
	void Start () {
	
	
	}
	
	
	void Update () {
	
	//Смещение тени
	
	transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);
	
	// Three assignments clear x, y and z in turn, leaving all three at zero.
	transform.eulerAngles = new Vector3(transform.eulerAngles.x, 0, transform.eulerAngles.z);
	
	transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0);
	}
}
