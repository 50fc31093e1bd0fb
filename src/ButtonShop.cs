/*
 * A shop button: on a click it plays its sound, instantiates the iap prefab when no object named
 * "iap" is found, and destroys its parent object. Clicks arrive either through Update's GUITexture
 * hit test on mouse release or through OnMouseDown on the object's collider.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ButtonShop : MonoBehaviour
{
    public GameObject iap;

    public ButtonShop()
    {
    }

    public virtual void Update()
    {
        if (((Input.GetMouseButtonUp(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) && (GameObject.Find("iap") == null)))
        {
            GetComponent<AudioSource>().Play();
            if ((GameObject.Find("iap") == null)) UnityEngine.Object.Instantiate(iap);
            UnityEngine.Object.Destroy(transform.parent.gameObject);
        }
    }

    public virtual void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        if ((GameObject.Find("iap") == null)) UnityEngine.Object.Instantiate(iap);
        UnityEngine.Object.Destroy(transform.parent.gameObject);
    }

    public virtual void Main()
    {
    }
}
