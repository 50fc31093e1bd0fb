using UnityEngine;

public class ButtonLocation04 : MonoBehaviour {

	public GameObject backGroundLoading;
	bool pressed; // OnMouseDown has taken this click, so its release does not act again

	void Update(){
				
		// Stage 4 can be chosen only once location04 is 1, and only while no "info" or "iap"
		// object is present.
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition) &&  GameObject.Find("info") == null && GameObject.Find("iap") == null && Controller.location04 == 1 && !pressed){
			
			GetComponent<AudioSource>().Play();	
			
			Controller.location=4;
			
			Instantiate(backGroundLoading);
		}
		if(Input.GetMouseButtonUp(0)) pressed = false; // the click ends
		
	}
	
	void OnMouseDown(){
		
		pressed = true;
		// Checks the unlock flag and the "info" and "iap" objects, as Update does.
		if(Controller.location04 == 1 && GameObject.Find("info") == null && GameObject.Find("iap") == null){
			GetComponent<AudioSource>().Play();	
			
			Controller.location=4;		
			
			Instantiate(backGroundLoading);
		}
		
	}

}
