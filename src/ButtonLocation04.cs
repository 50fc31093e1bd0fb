using UnityEngine;

public class ButtonLocation04 : MonoBehaviour {

	public GameObject backGroundLoading;

	void Update(){
				
		// Stage 4 can be chosen only once location04 is 1, and only while no "info" or "iap"
		// object is present.
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition) &&  GameObject.Find("info") == null && GameObject.Find("iap") == null && Controller.location04 == 1){
			
			GetComponent<AudioSource>().Play();	
			
			Controller.location=4;
			
			Instantiate(backGroundLoading);
		}
		
	}
	
	void OnMouseDown(){
		
		// Checks the unlock flag but not the "info" or "iap" objects that Update checks.
		if(Controller.location04 == 1){
			GetComponent<AudioSource>().Play();	
			
			Controller.location=4;		
			
			Instantiate(backGroundLoading);
		}
		
	}

}
