/*
 * On a click, plays its sound and loads the "MenuSelect" scene. On start, it sends "Pitch" to the
 * "Controller" object, with no error if nothing receives it.
 */
using UnityEngine;

public class ButtonPlayOld : MonoBehaviour {
	
	void Start(){
		GameObject.Find("Controller").SendMessage("Pitch", SendMessageOptions.DontRequireReceiver);		
	}

	void Update(){
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition)){
			GetComponent<AudioSource>().Play();

			Application.LoadLevel("MenuSelect");
		}
	}

	
	void OnMouseDown(){
		GetComponent<AudioSource>().Play();
		Application.LoadLevel("MenuSelect");
	}
}
