/*
 * When started, asks the object named Ads_Initialize to run Show, then waits one second and spawns
 * a copy of load.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Admob_Show : MonoBehaviour
{
	public GameObject ads_Initialize;
	public GameObject load;

	public IEnumerator Start()
	{
		ads_Initialize = GameObject.Find("Ads_Initialize");
		// DontRequireReceiver means no error is raised if nothing on that object has a Show
		// method.
		ads_Initialize.SendMessage("Show", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(1f);
		Instantiate(load);
	}
}
