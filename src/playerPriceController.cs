/*
 * A price label for the selected player: each frame it copies the locker object's x position and
 * shows that player's price with a "$ " prefix for player indices 2 to 6.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class playerPriceController : MonoBehaviour
{
    public GameObject locker;

    public playerPriceController()
    {
    }

    public virtual void Update()
    {
        // Only x follows the locker; the label keeps its own y and z.
        float lockerX = locker.transform.position.x;
        Vector3 position = transform.position;
        position.x = lockerX;
        transform.position = position;
        // For player 1 or any index outside 2 to 6, no branch runs and the text keeps whatever it
        // last showed.
        if (Controller.player == 2) GetComponent<GUIText>().text = RuntimeServices.op_Addition("$ ", Controller.player02Price.ToString());
        if (Controller.player == 3) GetComponent<GUIText>().text = RuntimeServices.op_Addition("$ ", Controller.player03Price.ToString());
        if (Controller.player == 4) GetComponent<GUIText>().text = RuntimeServices.op_Addition("$ ", Controller.player04Price.ToString());
        if (Controller.player == 5) GetComponent<GUIText>().text = RuntimeServices.op_Addition("$ ", Controller.player05Price.ToString());
        if (Controller.player == 6) GetComponent<GUIText>().text = RuntimeServices.op_Addition("$ ", Controller.player06Price.ToString());
    }

    public virtual void Main()
    {
    }
}
