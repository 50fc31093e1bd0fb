using UnityEngine;

public class ButtonFaceBook : MonoBehaviour {

	void Update(){
		// The URL opens on the same frame as the sound, so the sound may be cut off once focus
		// leaves the app.
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition)){
			GetComponent<AudioSource>().Play();
			Application.OpenURL("https://www.facebook.com/example.page");
		}
	}

	/// <summary>
	/// Runs alongside the Update path, so one click can open the page twice.
	/// </summary>
	void OnMouseDown(){
		GetComponent<AudioSource>().Play();
		Application.OpenURL("https://www.facebook.com/example.page");
	}
}
