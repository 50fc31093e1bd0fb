using UnityEngine;

public class ButtonVolumeMore : MonoBehaviour {

	void Update(){
		
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition)){	
			// Upper bound 5 matches the highest step that the volume controller maps, which is
			// full volume.
			if(Controller.volume < 5)
				Controller.volume++;
		}
		
	}

	void OnMouseDown(){	
		if(Controller.volume < 5)
			Controller.volume++;
	}

}
