using UnityEngine;

public class ButtonLocation01 : MonoBehaviour {

public GameObject backGroundLoading;

	void Start(){

	}

	void Update(){
	
		// Stage 1 needs no unlock flag; it is blocked only while an "info" or "iap" object is
		// present.
		if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition) &&  GameObject.Find("info") == null && GameObject.Find("iap") == null){

		     GetComponent<AudioSource>().Play();	

			Controller.location=1;	

			Instantiate(backGroundLoading);
		}

		}

	/// <summary>
	/// This path skips the "info" and "iap" checks made in Update.
	/// </summary>
	void OnMouseDown(){
		GetComponent<AudioSource>().Play();	
	
		Controller.location=1;	
		
		Instantiate(backGroundLoading);

		}
	

}
