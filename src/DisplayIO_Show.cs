/// <summary>
/// On start, finds the object named DisplaySdk and sends it the ShowAdPlacementXYZ message, with no
/// error if nothing receives it. The static ad value is shared by every instance and flips between
/// 1 and 2 on each start.
/// </summary>
[System.Serializable]
public class DisplayIO_Show : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject displayscript;

    public UnityEngine.GameObject video_ads;

    [System.NonSerialized]
    public static int ad = 1;

    public void Start()
    {
        this.displayscript = UnityEngine.GameObject.Find("DisplaySdk");
        if (ad == 1)
        {
            ad = 2;
            this.displayscript.SendMessage("ShowAdPlacementXYZ", UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            ad = 1;
            this.displayscript.SendMessage("ShowAdPlacementXYZ", UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
    }
}
