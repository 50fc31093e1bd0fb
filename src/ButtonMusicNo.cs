/*
 * Shows its texture while Controller.music is 1 and hides it at 0, leaving it as is while an "iap"
 * object exists.
 */
using UnityEngine;

public class ButtonMusicNo : MonoBehaviour {

	void Update(){
		if(Controller.music == 0  && GameObject.Find("iap") == null)
			GetComponent<GUITexture>().enabled = false;
		
		if(Controller.music == 1  && GameObject.Find("iap") == null)
			GetComponent<GUITexture>().enabled = true;
	}

}
