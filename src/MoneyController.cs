/*
 * Writes Controller.money to the attached GUIText every frame with a "$ " prefix, so 25 is shown
 * as "$ 25".
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class MoneyController : MonoBehaviour
{
    public MoneyController()
    {
    }

    public virtual void Update()
    {
        GetComponent<GUIText>().text = RuntimeServices.op_Addition("$ ", Controller.money.ToString());
    }

    public virtual void Main()
    {
    }
}
