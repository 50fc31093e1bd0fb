/*
 * Resets the static Controller state when a gameplay scene starts: the crash, pause and magnet
 * flags are cleared, distance, money and total are zeroed, and times is set to 1. canPlay stays
 * false until Message321GO's countdown enables it. It also sends Pitch to the Controller object
 * and Hide to the banner object, and neither message requires a receiver.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class GamePlayController : MonoBehaviour
{
    public int range;

    public GamePlayController()
    {
        range = 1;
    }

    public virtual void Start()
    {
        GameObject.Find("Controller").SendMessage("Pitch", SendMessageOptions.DontRequireReceiver);
        GameObject.Find("Admob_Banner").SendMessage("Hide", SendMessageOptions.DontRequireReceiver);
        Controller.playerCrashed = false;
        Controller.isPaused = false;
        Controller.canPlay = false;
        Controller.distance = 0;
        Controller.money = 0;
        Controller.total = 0;
        Controller.times = 1;
        Controller.magnet = false;
    }

    public virtual void Main()
    {
    }
}
