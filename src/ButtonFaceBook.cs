using UnityEngine;

public class ButtonFaceBook : MonoBehaviour {

	bool pressed; // OnMouseDown has taken this click, so its release does not act again

	void Update(){
		// The URL opens on the same frame as the sound, so the sound may be cut off once focus
		// leaves the app.
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition) && !pressed){
			GetComponent<AudioSource>().Play();
			Application.OpenURL("https://www.facebook.com/example.page");
		}
		if(Input.GetMouseButtonUp(0)) pressed = false; // the click ends
	}

	/// <summary>
	/// Opens the page on the press; Update then lets the release of the same click pass.
	/// </summary>
	void OnMouseDown(){
		pressed = true;
		GetComponent<AudioSource>().Play();
		Application.OpenURL("https://www.facebook.com/example.page");
	}
}
