/*
 * Displays the fourth location's price as "$ " plus its value each frame, and turns the text off
 * once location04 is 1.
 */
using System;

[Serializable]
public class City04PriceController : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        GetComponent<UnityEngine.GUIText>().text = "$ " + Controller.location04Price;

        if (Controller.location04 == 1)
        {
            ((UnityEngine.GUIText) GetComponent(typeof (UnityEngine.GUIText))).enabled = false;
        }
    }
}
