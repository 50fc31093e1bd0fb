/*
 * A coin pickup: if the Player-tagged collider touches it before a crash, it sends Money to
 * PlayerObject and removes itself. While Controller.magnet is true, a coin from 1 unit behind to 6
 * units ahead of Player on z moves toward Player at 10 units per second. With the player at z =
 * 50, a coin at z = 54 is pulled but one at z = 57 is not.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Money : MonoBehaviour
{
    public Transform main;

    public Money()
    {
    }

    public virtual void Start()
    {
        main = GameObject.Find("Player").transform;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if ((((other.tag == "Player") && !Controller.playerCrashed)))
        {
            GameObject.Find("PlayerObject").SendMessage("Money", SendMessageOptions.DontRequireReceiver);
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Update()
    {
        bool magnetActive = true;
        if (Controller.magnet == magnetActive)
            if ((transform.position.z <= (this.main.transform.position.z + 6)))
                if ((transform.position.z >= (this.main.transform.position.z - 1)))
                    transform.position = Vector3.MoveTowards(transform.position, this.main.position, (10 * Time.deltaTime));
        // Coins 5 or more units behind Player on z are destroyed whether or not they were
        // collected.
        if ((transform.position.z <= (this.main.transform.position.z - 5)))
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
