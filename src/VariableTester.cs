/*
 * Each frame, shows the shared Controller.speed value in this object's GUIText.
 */
using UnityEngine;

public class VariableTester : MonoBehaviour {
	

	
		void Update () {
		GetComponent<GUIText>().text = Controller.speed.ToString ();
	}
}
