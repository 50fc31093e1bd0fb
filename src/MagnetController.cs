using System.Collections;
using UnityEngine;

/// <summary>
/// On the magnetController prefab that a magnet pickup instantiates: turns the magnet on for a
/// while, then removes itself.
/// </summary>
public class MagnetController : MonoBehaviour {

	public float duration = 10f;

	IEnumerator Start(){
		Controller.magnet = true;
		// Scaled time: the magnet does not run out while paused.
		yield return new WaitForSeconds(duration);
		Controller.magnet = false;
		Destroy(gameObject);
	}
}
