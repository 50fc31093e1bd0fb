/*
 * A magnet pickup: when the Player-tagged collider enters its trigger before a crash, it asks
 * PlayerObject to play MagnetSound, spawns the magnetController prefab and removes itself. Update
 * also removes it once it is 5 units behind Player on z.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Magnet : MonoBehaviour
{
    public GameObject magnetController;
    public bool soundPlayed;
    public Transform main;

    public Magnet()
    {
    }

    public virtual void Start()
    {
        main = GameObject.Find("Player").transform;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Because of the !Controller.magnet check, touching this pickup while a magnet is already
        // active does nothing.
        if ((((other.tag == "Player") && !Controller.playerCrashed) && !Controller.magnet))
        {
            GameObject.Find("PlayerObject").SendMessage("MagnetSound", SendMessageOptions.DontRequireReceiver);
            UnityEngine.Object.Instantiate(magnetController);
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Update()
    {
        if ((transform.position.z <= (this.main.transform.position.z - 5)))
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
