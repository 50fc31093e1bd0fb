using UnityEngine;

public class ButtonVolumeLess : MonoBehaviour {

	bool pressed; // OnMouseDown has taken this click, so its release does not act again

	void Update(){
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition) && !pressed){	
			// Lower bound 0 keeps the step within the range that the volume controller maps.
			if(Controller.volume > 0)
				Controller.volume--;
		}
		if(Input.GetMouseButtonUp(0)) pressed = false; // the click ends
	}

	void OnMouseDown(){	
		pressed = true;
		if(Controller.volume > 0)
			Controller.volume--;
	}
}
