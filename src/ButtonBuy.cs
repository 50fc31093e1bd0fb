/*
 * Runs a buy button for the selection held in Controller.player. Each frame, Update places the
 * button at x 2 when the matching owned flag (Controller.player01 to player06) is 1, and at x 0.74
 * when it is 0. A click can arrive as a mouse release over the GUI texture or through OnMouseDown.
 * A click deducts that selection's price from Controller.totalMoney, sets its owned flag, saves
 * both to PlayerPrefs and plays the sound. If money falls short instead, it spawns the info
 * prefab.
 */
using UnityEngine;

public class ButtonBuy : MonoBehaviour {

/// <summary>
/// Prefab spawned when the selected item is unowned and money does not exceed its price. It is
/// spawned only when no object named "info" exists.
/// </summary>
public GameObject info;
	
	/// <summary>
	/// Only the x coordinate changes; y and z are kept. Example: Controller.player 3 with player03
	/// at 0 gives x 0.74, and once bought, player03 is 1 and x becomes 2. A flag with any other
	/// value, or a selection outside 1 to 6, leaves the position where it was.
	/// </summary>
	void Update(){


if(Controller.player == 1 && Controller.player01 == 1){
		int x = 2;
		Vector3 posicao1;
		// transform.position returns a copy of the Vector3, so the edited copy must be assigned
		// back for the move to take effect.
		posicao1 = transform.position;
		posicao1.x = x;		
		transform.position = posicao1;
}

if(Controller.player == 1 && Controller.player01 == 0){
		float xx = 0.74f;
		Vector3 posicao2;
		posicao2 = transform.position;
		posicao2.x = xx;		
		transform.position = posicao2;
}

if(Controller.player == 2 && Controller.player02 == 1){
		int x03 = 2;
		Vector3 posicao3;
		posicao3 = transform.position;
		posicao3.x = x03;		
		transform.position = posicao3;
}

if(Controller.player == 2 && Controller.player02 == 0){
		float xx04 = 0.74f;
		Vector3 posicao4;
		posicao4 = transform.position;
		posicao4.x = xx04;		
		transform.position = posicao4;
}

if(Controller.player == 3 && Controller.player03 == 1){
		int x05 = 2;
		Vector3 posicao5;
		posicao5 = transform.position;
		posicao5.x = x05;		
		transform.position = posicao5;
}

if(Controller.player == 3 && Controller.player03 == 0){
		float xx06 = 0.74f;
		Vector3 posicao6;
		posicao6 = transform.position;
		posicao6.x = xx06;		
		transform.position = posicao6;
}

if(Controller.player == 4 && Controller.player04 == 1){
		int x07 = 2;
		Vector3 posicao7;
		posicao7 = transform.position;
		posicao7.x = x07;		
		transform.position = posicao7;
}

if(Controller.player == 4 && Controller.player04 == 0){
		float xx08 = 0.74f;
		Vector3 posicao8;
		posicao8 = transform.position;
		posicao8.x = xx08;		
		transform.position = posicao8;
}

if(Controller.player == 5 && Controller.player05 == 1){
		int x09 = 2;
		Vector3 posicao9;
		posicao9 = transform.position;
		posicao9.x = x09;		
		transform.position = posicao9;
}

if(Controller.player == 5 && Controller.player05 == 0){
		float xx010 = 0.74f;
		Vector3 posicao10;
		posicao10 = transform.position;
		posicao10.x = xx010;		
		transform.position = posicao10;
}

if(Controller.player == 6 && Controller.player06 == 1){
		int x011 = 2;
		Vector3 posicao11;
		posicao11 = transform.position;
		posicao11.x = x011;		
		transform.position = posicao11;
}

if(Controller.player == 6 && Controller.player06 == 0){
		float xx012 = 0.74f;
		Vector3 posicao12;
		posicao12 = transform.position;
		posicao12.x = xx012;		
		transform.position = posicao12;
}

// Only selections 2 to 6 have branches here, so selection 1 cannot be bought. Each pair checks the
// buy first and the shortfall second.
if(Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition)){	
		
			// Buys when money covers the price. Example: money 150 and price 100 leave 50, set
			// player02 to 1 and save both "player02" and "TotalMoney" before the sound plays.
			if(Controller.player == 2 && Controller.totalMoney >= Controller.player02Price){
				Controller.totalMoney = Controller.totalMoney - Controller.player02Price;
				Controller.player02 = 1;
				PlayerPrefs.SetInt("player02", Controller.player02);
				PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				GetComponent<AudioSource> ().Play ();
			}	
			// Runs after the buy check, so it sees the reduced money and the new flag. A buy at
			// money 100 and price 100 leaves 0, but player02 is now 1, so no info appears. At
			// money 40 and price 100 nothing is bought, and info is spawned when no "info" object
			// exists.
			if(Controller.player == 2 && Controller.totalMoney <= Controller.player02Price && Controller.player02 == 0 &&  GameObject.Find("info") == null){
				Instantiate(info);			
		}

			if(Controller.player == 3 && Controller.totalMoney >= Controller.player03Price){
				Controller.totalMoney = Controller.totalMoney - Controller.player03Price;
				Controller.player03 = 1;
				PlayerPrefs.SetInt("player03", Controller.player03);
				PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				GetComponent<AudioSource> ().Play ();
			}	
			if(Controller.player == 3 && Controller.totalMoney <= Controller.player03Price && Controller.player03 == 0 &&  GameObject.Find("info") == null){
				Instantiate(info);		
		}
		
		if(Controller.player == 4 && Controller.totalMoney >= Controller.player04Price){
				Controller.totalMoney = Controller.totalMoney - Controller.player04Price;
				Controller.player04 = 1;
				PlayerPrefs.SetInt("player04", Controller.player04);
				PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				GetComponent<AudioSource> ().Play ();
			}	
			if(Controller.player == 4 && Controller.totalMoney <= Controller.player04Price && Controller.player04 == 0 &&  GameObject.Find("info") == null){
				Instantiate(info);		
		}

			if(Controller.player == 5 && Controller.totalMoney >= Controller.player05Price){
				Controller.totalMoney = Controller.totalMoney - Controller.player05Price;
				Controller.player05 = 1;
				PlayerPrefs.SetInt("player05", Controller.player05);
				PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				GetComponent<AudioSource> ().Play ();
			}	
			if(Controller.player == 5 && Controller.totalMoney <= Controller.player05Price && Controller.player05 == 0 &&  GameObject.Find("info") == null){
				Instantiate(info);		
		}

// Selection 6 is handled only in this mouse-release path; OnMouseDown covers 2 to 5.
if(Controller.player == 6 && Controller.totalMoney >= Controller.player06Price){
				Controller.totalMoney = Controller.totalMoney - Controller.player06Price;
				Controller.player06 = 1;
				PlayerPrefs.SetInt("player06", Controller.player06);
				PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
				GetComponent<AudioSource> ().Play ();
			}	
			if(Controller.player == 6 && Controller.totalMoney <= Controller.player06Price && Controller.player06 == 0 &&  GameObject.Find("info") == null){
				Instantiate(info);		
		}

		}
	}

	/// <summary>
	/// Repeats the buy and shortfall checks of the release path for selections 2 to 5, in the same
	/// order, so each shortfall test reads money after any buy.
	/// </summary>
	void OnMouseDown(){
		if(Controller.player == 2 && Controller.totalMoney >= Controller.player02Price){
			Controller.totalMoney = Controller.totalMoney - Controller.player02Price;
			Controller.player02 = 1;
			PlayerPrefs.SetInt("player02", Controller.player02);
			PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
			GetComponent<AudioSource> ().Play ();
		}

		if(Controller.player == 2 && Controller.totalMoney <= Controller.player02Price && Controller.player02 == 0 &&  GameObject.Find("info") == null){
			Instantiate(info);			
		}

		if(Controller.player == 3 && Controller.totalMoney >= Controller.player03Price){
			Controller.totalMoney = Controller.totalMoney - Controller.player03Price;
			Controller.player03 = 1;
			PlayerPrefs.SetInt("player03", Controller.player03);
			PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
			GetComponent<AudioSource> ().Play ();
		}
		
		if(Controller.player == 3 && Controller.totalMoney <= Controller.player03Price && Controller.player03 == 0 &&  GameObject.Find("info") == null){
			Instantiate(info);			
        }

		if(Controller.player == 4 && Controller.totalMoney >= Controller.player04Price){
			Controller.totalMoney = Controller.totalMoney - Controller.player04Price;
			Controller.player04 = 1;
			PlayerPrefs.SetInt("player04", Controller.player04);
			PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
			GetComponent<AudioSource> ().Play ();
		}
		
		if(Controller.player == 4 && Controller.totalMoney <= Controller.player04Price && Controller.player04 == 0 &&  GameObject.Find("info") == null){
			Instantiate(info);			
		}

		if(Controller.player == 5 && Controller.totalMoney >= Controller.player05Price){
			Controller.totalMoney = Controller.totalMoney - Controller.player05Price;
			Controller.player05 = 1;
			PlayerPrefs.SetInt("player05", Controller.player05);
			PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
			GetComponent<AudioSource> ().Play ();
		}
		
		if(Controller.player == 5 && Controller.totalMoney <= Controller.player05Price && Controller.player05 == 0 &&  GameObject.Find("info") == null){
			Instantiate(info);			
		}

	}
}
