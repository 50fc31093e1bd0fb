/*
 * Runs the start-of-run countdown as a coroutine, showing the three, two, one and go prefabs in
 * turn. Each is removed by its "(Clone)" instance name, which relies on the prefabs being named
 * three, two, one and go. Three shows for 2 s, two and one for 1 s each. Go then appears and
 * Controller.canPlay becomes true at about 4 s, and go is removed 2 s later.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Message321GO : MonoBehaviour
{
    public GameObject three;
    public GameObject two;
    public GameObject one;
    public GameObject go;

    public Message321GO()
    {
    }

    public virtual IEnumerator Start()
    {
        UnityEngine.Object.Instantiate(three);
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Destroy(GameObject.Find("three(Clone)"));
        UnityEngine.Object.Instantiate(two);
        yield return new WaitForSeconds(1f);
        UnityEngine.Object.Destroy(GameObject.Find("two(Clone)"));
        UnityEngine.Object.Instantiate(one);
        yield return new WaitForSeconds(1f);
        UnityEngine.Object.Destroy(GameObject.Find("one(Clone)"));
        UnityEngine.Object.Instantiate(go);
        Controller.canPlay = true;
        yield return new WaitForSeconds(2f);
        UnityEngine.Object.Destroy(GameObject.Find("go(Clone)"));
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
