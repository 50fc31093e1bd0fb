/*
 * On a click over its texture, toggles Controller.music between 0 and 1. At 1 it stops the
 * "Controller" object's audio, at 0 it plays it, and it saves the value under "Music".
 */
using UnityEngine;

public class ButtonMusic : MonoBehaviour {
	
	public AudioClip music;
	
	void Update(){	
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition)){
			if(Controller.music == 0){
				Controller.music = 1;
				GameObject.Find("Controller").GetComponent<AudioSource>().Stop();
				PlayerPrefs.SetInt("Music", Controller.music);
			}else if(Controller.music == 1){
				Controller.music = 0;
				GameObject.Find("Controller").GetComponent<AudioSource>().Play();
				PlayerPrefs.SetInt("Music", Controller.music);
			}
		


		}
	}



}
