using UnityEngine;

/// <summary>
/// On the backGroundLoading prefab that a stage button instantiates: shows while the chosen
/// stage's level loads.
/// </summary>
public class BackGroundLoading : MonoBehaviour {

	void Start(){
		Application.LoadLevel("Location0" + Controller.location);
	}
}
