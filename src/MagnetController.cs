using System.Collections;
using UnityEngine;

/// <summary>
/// On the magnetController prefab that a magnet pickup instantiates: turns the magnet on for a
/// while, then removes itself.
/// </summary>
public class MagnetController : MonoBehaviour {

	IEnumerator Start(){
		Controller.magnet = true;
		// Ten seconds of scaled time: the magnet does not run out while paused.
		yield return new WaitForSeconds(10f);
		Controller.magnet = false;
		Destroy(gameObject);
	}
}
