using UnityEngine;

public class ButtonVolumeMore : MonoBehaviour {

	bool pressed; // OnMouseDown has taken this click, so its release does not act again

	void Update(){
		
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition) && !pressed){	
			// Upper bound 5 matches the highest step that the volume controller maps, which is
			// full volume.
			if(Controller.volume < 5)
				Controller.volume++;
		}
		if(Input.GetMouseButtonUp(0)) pressed = false; // the click ends
		
	}

	void OnMouseDown(){	
		pressed = true;
		if(Controller.volume < 5)
			Controller.volume++;
	}

}
