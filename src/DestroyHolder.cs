/*
 * Removes its object once it falls 20 units behind the object named "Player" on the z axis; with
 * the player at z = 100, it is destroyed at z <= 80. Start requires an object with that name in
 * the scene.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class DestroyHolder : MonoBehaviour
{
    public Transform main;

    public DestroyHolder()
    {
    }

    public virtual void Start()
    {
        main = GameObject.Find("Player").transform;
    }

    public virtual void Update()
    {
        if ((transform.position.z <= (this.main.transform.position.z - 20)))
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
