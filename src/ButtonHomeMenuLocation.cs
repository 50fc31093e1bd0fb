/*
 * An immediate-mode GUI image button that plays its AudioSource and loads the "MenuMain" scene
 * when clicked. Update also moves the object's world x position from the player index selected in
 * the static Controller and that player's flag. OnGUI draws only from the pixel fields below and
 * Update only writes transform.position, so neither changes the other.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ButtonHomeMenuLocation : MonoBehaviour
{
    /// <summary>
    /// Set as GUI.skin on every OnGUI call, because the skin is global GUI state that other
    /// scripts' OnGUI may change.
    /// </summary>
    public GUISkin mainSkin;
    public Texture btnTexture;
    /// <summary>
    /// Screen rectangle in GUI pixels with the origin at top-left. The constructor defaults, a
    /// 400x200 button at (200, 200), are replaced by any serialized Inspector values.
    /// </summary>
    public float positionX;
    public float positionY;
    public float sizeX;
    public float sizeY;

    public ButtonHomeMenuLocation()
    {
        positionX = 200f;
        positionY = 200f;
        sizeX = 400f;
        sizeY = 200f;
    }

    public virtual void OnGUI()
    {
        GUI.skin = this.mainSkin;

        // GUI.Button returns true only for the event in which the button is clicked, so the sound
        // and the scene load happen once per click.
        if (GUI.Button(new Rect(this.positionX, this.positionY, this.sizeX, this.sizeY), this.btnTexture))
        {
            this.GetComponent<AudioSource>().Play();
            Application.LoadLevel("MenuMain");
        }
    }

    public virtual void Update()
    {
        // Each branch pairs a player index from 1 to 5 with that player's own flag: flag 0 puts x
        // at 2 and flag 1 puts it at 0.86. For example, player 3 with player03 == 1 moves x to
        // 0.86. Any other index or flag value leaves the position unchanged.
        if (((Controller.player == 1) && (Controller.player01 == 0)))
        {
            int targetX = 2;
            // Vector3 is a struct, so the position is copied, edited and written back; assigning
            // transform.position.x directly would not compile.
            Vector3 position = transform.position;
            position.x = targetX;
            transform.position = position;
        }

        if (((Controller.player == 1) && (Controller.player01 == 1)))
        {
            float targetX = 0.86f;
            Vector3 position = transform.position;
            position.x = targetX;
            transform.position = position;
        }

        if (((Controller.player == 2) && (Controller.player02 == 0)))
        {
            int targetX = 2;
            Vector3 position = transform.position;
            position.x = targetX;
            transform.position = position;
        }

        if (((Controller.player == 2) && (Controller.player02 == 1)))
        {
            float targetX = 0.86f;
            Vector3 position = transform.position;
            position.x = targetX;
            transform.position = position;
        }

        if (((Controller.player == 3) && (Controller.player03 == 0)))
        {
            int targetX = 2;
            Vector3 position = transform.position;
            position.x = targetX;
            transform.position = position;
        }

        if (((Controller.player == 3) && (Controller.player03 == 1)))
        {
            float targetX = 0.86f;
            Vector3 position = transform.position;
            position.x = targetX;
            transform.position = position;
        }

        if (((Controller.player == 4) && (Controller.player04 == 0)))
        {
            int targetX = 2;
            Vector3 position = transform.position;
            position.x = targetX;
            transform.position = position;
        }

        if (((Controller.player == 4) && (Controller.player04 == 1)))
        {
            float targetX = 0.86f;
            Vector3 position = transform.position;
            position.x = targetX;
            transform.position = position;
        }

        if (((Controller.player == 5) && (Controller.player05 == 0)))
        {
            int targetX = 2;
            Vector3 position = transform.position;
            position.x = targetX;
            transform.position = position;
        }

        if (((Controller.player == 5) && (Controller.player05 == 1)))
        {
            float targetX = 0.86f;
            Vector3 position = transform.position;
            position.x = targetX;
            transform.position = position;
        }
    }

    public virtual void Main()
    {
    }
}
