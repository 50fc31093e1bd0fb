/*
 * An image button that plays its sound and loads the "MenuLocation" scene when clicked. Each
 * frame, Update picks the button's horizontal screen position from the selected player index in
 * the static Controller and that player's flag. OnGUI then draws the button at that position.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ButtonPlayMenuSelect : MonoBehaviour
{
    public GUISkin mainSkin;
    public Texture btnTexture;
    public float positionX;
    public float positionY;
    public float sizeX;
    public float sizeY;

    public ButtonPlayMenuSelect()
    {
        positionX = 200f;
        positionY = 200f;
        sizeX = 400f;
        sizeY = 200f;
    }

    public virtual void OnGUI()
    {
        GUI.skin = this.mainSkin;

        // Update runs before OnGUI within a frame, so the button is drawn at the position chosen
        // that same frame.
        if (GUI.Button(new Rect(this.positionX, this.positionY, this.sizeX, this.sizeY), this.btnTexture))
        {
            this.GetComponent<AudioSource>().Play();
            Application.LoadLevel("MenuLocation");
        }
    }

    public virtual void Update()
    {
        // For player indices 1 to 5, flag 0 puts the button at x = 800 and flag 1 at x = 350 GUI
        // pixels; for example, player 2 with player02 == 0 gives 800. Any other index or flag
        // keeps the previous positionX, which starts at the constructor or Inspector value.
        if (((Controller.player == 1) && (Controller.player01 == 0)))
        {
            this.positionX = 800f;
        }

        if (((Controller.player == 1) && (Controller.player01 == 1)))
        {
            this.positionX = 350f;
        }

        if (((Controller.player == 2) && (Controller.player02 == 0)))
        {
            this.positionX = 800f;
        }

        if (((Controller.player == 2) && (Controller.player02 == 1)))
        {
            this.positionX = 350f;
        }

        if (((Controller.player == 3) && (Controller.player03 == 0)))
        {
            this.positionX = 800f;
        }

        if (((Controller.player == 3) && (Controller.player03 == 1)))
        {
            this.positionX = 350f;
        }

        if (((Controller.player == 4) && (Controller.player04 == 0)))
        {
            this.positionX = 800f;
        }

        if (((Controller.player == 4) && (Controller.player04 == 1)))
        {
            this.positionX = 350f;
        }

        if (((Controller.player == 5) && (Controller.player05 == 0)))
        {
            this.positionX = 800f;
        }

        if (((Controller.player == 5) && (Controller.player05 == 1)))
        {
            this.positionX = 350f;
        }
    }

    public virtual void Main()
    {
    }
}
