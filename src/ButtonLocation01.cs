using UnityEngine;

public class ButtonLocation01 : MonoBehaviour {

public GameObject backGroundLoading;
bool pressed; // OnMouseDown has taken this click, so its release does not act again

	void Start(){

	}

	void Update(){
	
		// Stage 1 needs no unlock flag; it is blocked only while an "info" or "iap" object is
		// present.
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition) &&  GameObject.Find("info") == null && GameObject.Find("iap") == null && !pressed){

		     GetComponent<AudioSource>().Play();	

			Controller.location=1;	

			Instantiate(backGroundLoading);
		}
		if(Input.GetMouseButtonUp(0)) pressed = false; // the click ends

		}

	/// <summary>
	/// This path makes the "info" and "iap" checks made in Update.
	/// </summary>
	void OnMouseDown(){
		pressed = true;
		if(GameObject.Find("info") != null || GameObject.Find("iap") != null) return;
		GetComponent<AudioSource>().Play();	
	
		Controller.location=1;	
		
		Instantiate(backGroundLoading);

		}
	

}
