/*
 * Writes "$ " plus the third location's price into the GUIText every frame, and disables the text
 * when location03 is 1.
 */
using System;

[Serializable]
public class City03PriceController : UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        GetComponent<UnityEngine.GUIText>().text = "$ " + Controller.location03Price;

        if (Controller.location03 == 1)
        {
            ((UnityEngine.GUIText) GetComponent(typeof (UnityEngine.GUIText))).enabled = false;
        }
    }
}
