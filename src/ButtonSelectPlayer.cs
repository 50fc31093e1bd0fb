using UnityEngine;

/// <summary>
/// Arrow on the character screen: steps the selected character (Controller.player, 1 to 6) by
/// step, -1 for the previous one and 1 for the next.
/// </summary>
public class ButtonSelectPlayer : MonoBehaviour {

	public int step = 1;

	void Update(){
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition)){
			if(Controller.player + step >= 1 && Controller.player + step <= 6)
				Controller.player += step;
		}
	}
}
