/*
 * Survives scene loads and each frame maps Controller.volume 0 to 5 onto listener volume in steps
 * of 0.2. Example: 3 gives 0.6. Values outside that range leave the volume unchanged.
 */
using UnityEngine;

public class ButtonVolumeController : MonoBehaviour {

	void Start(){
		DontDestroyOnLoad(transform.gameObject);		
	}

	void Update(){

		if(Controller.volume == 0)
			AudioListener.volume = 0;

		if(Controller.volume == 1)
			AudioListener.volume = 0.2f;		

		if(Controller.volume == 2)
			AudioListener.volume = 0.4f;		

		if(Controller.volume == 3)
			AudioListener.volume = 0.6f;

		if(Controller.volume == 4)
			AudioListener.volume = 0.8f;

		if(Controller.volume == 5)
			AudioListener.volume = 1;

	}

}
