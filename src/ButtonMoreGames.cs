/*
 * An immediate-mode GUI image button that, when clicked, plays the attached AudioSource and asks
 * the platform to open an external store web page.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ButtonMoreGames : MonoBehaviour
{
    public GUISkin mainSkin;
    public Texture btnTexture;
    public float positionX;
    public float positionY;
    public float sizeX;
    public float sizeY;

    public ButtonMoreGames()
    {
        positionX = 200f;
        positionY = 200f;
        sizeX = 400f;
        sizeY = 200f;
    }

    public virtual void OnGUI()
    {
        GUI.skin = this.mainSkin;

        // The defaults give a 400x200 rect at (200, 200) in GUI pixels unless the Inspector sets
        // other values.
        if (GUI.Button(new Rect(this.positionX, this.positionY, this.sizeX, this.sizeY), this.btnTexture))
        {
            this.GetComponent<AudioSource>().Play();
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Torvofen%20Games&hl=en");
        }
    }

    public virtual void Main()
    {
    }
}
