/*
 * Each frame, the GUIText label shows Controller.totalMoney after a dollar sign.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTableTotalMoney : MonoBehaviour
{
	public virtual void Update()
	{
		this.GetComponent<GUIText>().text = "$ " + Controller.totalMoney;
	}

	public virtual void Main()
	{
	}
}
