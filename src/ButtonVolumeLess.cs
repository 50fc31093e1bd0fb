using UnityEngine;

public class ButtonVolumeLess : MonoBehaviour {

	void Update(){
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition)){	
			// Lower bound 0 keeps the step within the range that the volume controller maps.
			if(Controller.volume > 0)
				Controller.volume--;
		}
	}

	void OnMouseDown(){	
		if(Controller.volume > 0)
			Controller.volume--;
	}
}
