/*
 * Lets the player buy the second location. A left-button release over this GUITexture, or
 * OnMouseDown, spends Controller.location02Price from Controller.totalMoney, sets the shared
 * location02 flag to 1 and saves both values to PlayerPrefs. Each frame the button's x position is
 * set from that flag, and a click that cannot pay clones the info popup.
 */
using System;

[Serializable]
public class City02ButtonBuy : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject info;

    public virtual void Update()
    {
        if (Controller.location02 == 1)
        {
            float x = 2f;
            UnityEngine.Vector3 position = transform.position;
            float generatedExpressionOutput = position.x = x;
            // Vector3 is a struct, so the edited copy must be written back for the move to apply.
            UnityEngine.Vector3 vector = transform.position = position;
        }

        if (Controller.location02 == 0)
        {
            float x = 0.74f;
            UnityEngine.Vector3 position = transform.position;
            float generatedExpressionOutput = position.x = x;
            UnityEngine.Vector3 vector = transform.position = position;
        }

        if (UnityEngine.Input.GetMouseButtonUp(0) && GetComponent<UnityEngine.GUITexture>().HitTest(UnityEngine.Input.mousePosition))
        {
            if (Controller.totalMoney >= Controller.location02Price)
            {
                GetComponent<UnityEngine.AudioSource>().Play();
                // With 500 money and a price of 300, money drops to 200 and the flag becomes 1.
                Controller.totalMoney = Controller.totalMoney - Controller.location02Price;
                Controller.location02 = 1;
                UnityEngine.PlayerPrefs.SetInt("location02", Controller.location02);
                UnityEngine.PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
            }

            // This check runs after the purchase check, so a successful buy has already set the
            // flag to 1 and the popup is skipped.
            if (Controller.totalMoney <= Controller.location02Price && Controller.location02 == 0 &&
                UnityEngine.GameObject.Find("info") == null)
            {
                UnityEngine.Object.Instantiate(info);
            }
        }
    }

    /// <summary>
    /// Repeats the purchase and popup steps for mouse-down events.
    /// </summary>
    public virtual void OnMouseDown()
    {
        if (Controller.totalMoney >= Controller.location02Price)
        {
            GetComponent<UnityEngine.AudioSource>().Play();
            Controller.totalMoney = Controller.totalMoney - Controller.location02Price;
            Controller.location02 = 1;
            UnityEngine.PlayerPrefs.SetInt("location02", Controller.location02);
            UnityEngine.PlayerPrefs.SetInt("TotalMoney", Controller.totalMoney);
        }

        if (Controller.totalMoney <= Controller.location02Price && Controller.location02 == 0 &&
            UnityEngine.GameObject.Find("info") == null)
        {
            UnityEngine.Object.Instantiate(info);
        }
    }
}
