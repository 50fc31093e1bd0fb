/*
 * Quits the application when released over its texture, with no "iap" object and
 * Controller.showingQuestion false.
 */
using UnityEngine;

public class ButtonExit : MonoBehaviour {

	void Update(){
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition) && GameObject.Find("iap") == null && !Controller.showingQuestion){
			Application.Quit();
		}
	}




}
