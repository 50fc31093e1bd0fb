/*
 * A main-menu play button drawn with immediate-mode GUI; a click plays its AudioSource and loads
 * the "MenuSelect" scene.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class MainMenuButtonPlay : MonoBehaviour
{
    public GUISkin mainSkin;
    public Texture btnTexture;
    public float positionX;
    public float positionY;
    public float sizeX;
    public float sizeY;

    public MainMenuButtonPlay()
    {
        // Unlike the other menu buttons shown, the default rect is square: 200x200 GUI pixels at
        // (200, 200).
        positionX = 200f;
        positionY = 200f;
        sizeX = 200f;
        sizeY = 200f;
    }

    public virtual void OnGUI()
    {
        GUI.skin = this.mainSkin;

        if (GUI.Button(new Rect(this.positionX, this.positionY, this.sizeX, this.sizeY), this.btnTexture))
        {
            this.GetComponent<AudioSource>().Play();
            Application.LoadLevel("MenuSelect");
        }
    }

    public virtual void Main()
    {
    }
}
