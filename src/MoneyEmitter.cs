/*
 * Spawns coins at the emitter's x and z in a self-repeating loop. Start waits interval seconds and
 * calls Emitter. Emitter instantiates a random prefab and starts Start again. The loop stops for
 * good once the player has crashed or Controller.fuel is false.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class MoneyEmitter : MonoBehaviour
{
    public GameObject[] money;
    public float interval;

    public MoneyEmitter()
    {
        interval = 1f;
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(interval);
        Emitter();
    }

    public virtual void Emitter()
    {
        bool hasFuel = true;
        if (((!Controller.playerCrashed && (Controller.fuel == hasFuel))))
        {
            // With int arguments, Random.Range excludes the upper bound, so the index is 0 to 3
            // and the money array needs at least four entries.
            GameObject coin = UnityEngine.Object.Instantiate(money[UnityEngine.Random.Range(0, 4)]);
            float emitterX = transform.position.x;
            Vector3 coinPosition = coin.transform.position;
            coinPosition.x = emitterX;
            coin.transform.position = coinPosition;
            float emitterZ = transform.position.z;
            Vector3 newCoinPosition = coin.transform.position;
            newCoinPosition.z = emitterZ;
            coin.transform.position = newCoinPosition;
            StartCoroutine_Auto(Start());
        }
    }

    public virtual void Update()
    {
        // Integer Range(1, 2) always returns 1, and Range(2, 4) returns 2 or 3. Pressing the mouse
        // sets a 1 s interval and releasing it sets 2 or 3 s; the new value applies from the next
        // wait.
        if (Input.GetMouseButtonDown(0))
            interval = UnityEngine.Random.Range(1, 2);
        if (Input.GetMouseButtonUp(0))
            interval = UnityEngine.Random.Range(2, 4);
    }

    public virtual void Main()
    {
    }
}
