/*
 * Lets the player buy the third location, following the same path as the second-location button. A
 * click either spends Controller.location03Price from Controller.totalMoney, sets location03 to 1
 * and stores both values in PlayerPrefs, or clones the info popup when the money falls short. Each
 * frame, Update places the button at an x position chosen by the flag.
 */
using System;

[Serializable]
public class City03ButtonBuy : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Object cloned as a popup when a click cannot pay and no object named "info" exists.
    /// </summary>
    public UnityEngine.GameObject info;

    public virtual void Update()
    {
        if (Controller.location03 == 1)
        {
            float x = 2f;
            UnityEngine.Vector3 position = transform.position;
            float generatedExpressionOutput = position.x = x;
            UnityEngine.Vector3 vector = transform.position = position;
        }

        if (Controller.location03 == 0)
        {
            // The flag picks the x position. A value of 1 gives x 2, and 0 gives x 0.26.
            float x = 0.26f;
            UnityEngine.Vector3 position = transform.position;
            float generatedExpressionOutput = position.x = x;
            UnityEngine.Vector3 vector = transform.position = position;
        }

        // GetMouseButtonUp(0) is true only in the frame the left button is released, and HitTest
        // checks that the pointer lies inside this texture.
        if (UnityEngine.Input.GetMouseButtonUp(0) && GetComponent<UnityEngine.GUITexture>().HitTest(UnityEngine.Input.mousePosition))
        {
            if (Controller.totalMoney >= Controller.location03Price)
            {
                GetComponent<UnityEngine.AudioSource>().Play();
                Controller.totalMoney = Controller.totalMoney - Controller.location03Price;
                Controller.location03 = 1;
                UnityEngine.PlayerPrefs.SetInt("location03", Controller.location03);
                UnityEngine.PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney); // saved with the flag, as for location02
            }

            // At exactly the price, the first branch has already bought the location, so the flag
            // test stops the popup. With 100 money and a price of 300, nothing is bought and the
            // popup is cloned.
            if (Controller.totalMoney <= Controller.location03Price && Controller.location03 == 0 &&
                UnityEngine.GameObject.Find("info") == null)
            {
                UnityEngine.Object.Instantiate(info);
            }
        }
    }

    /// <summary>
    /// Runs the same buy-or-popup steps when a mouse-down event reaches this object.
    /// </summary>
    public virtual void OnMouseDown()
    {
        if (Controller.totalMoney >= Controller.location03Price)
        {
            GetComponent<UnityEngine.AudioSource>().Play();
            Controller.totalMoney = Controller.totalMoney - Controller.location03Price;
            Controller.location03 = 1;
            UnityEngine.PlayerPrefs.SetInt("location03", Controller.location03);
            UnityEngine.PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney); // saved with the flag, as for location02
        }

        if (Controller.totalMoney <= Controller.location03Price && Controller.location03 == 0 &&
            UnityEngine.GameObject.Find("info") == null)
        {
            UnityEngine.Object.Instantiate(info);
        }
    }
}
