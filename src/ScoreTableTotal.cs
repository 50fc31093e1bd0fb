/*
 * Totals a finished run, persists it, adds it to saved TotalMoney and records any new best before
 * asking the banner to show; Update keeps the label on the total.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ScoreTableTotal : MonoBehaviour
{
	public GameObject newHighScore;

	public virtual IEnumerator Start()
	{
		// The sum is cast to int, so a fraction is dropped, e.g. 42.7 becomes 42.
		Controller.total = (int)(Controller.money + Controller.distance);
		PlayerPrefs.SetInt("score", Controller.total);
		Controller.totalMoney += Controller.total;
		PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
		// A tie also counts, so matching the record shows the high-score prefab one second later.
		if (Controller.total >= Controller.record)
		{
			Controller.record = Controller.total;
			PlayerPrefs.SetInt("Record", Controller.record);
			yield return new WaitForSeconds(1f);
			Instantiate(newHighScore);
		}
		GameObject.Find("Admob_Banner").SendMessage("Show", SendMessageOptions.DontRequireReceiver);
	}

	public virtual void Update()
	{
		this.GetComponent<GUIText>().text = "$ " + Controller.total;
	}

	public virtual void Main()
	{
	}
}
