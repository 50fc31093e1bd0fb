/// <summary>
/// One second after starting, asks the shared Chartboost instance to load an interstitial ad.
/// </summary>
[System.Serializable]
public class ChartBoost_Load : UnityEngine.MonoBehaviour
{
    public System.Collections.IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(1f);
        ChartboostAd.Instance().LoadInterstitialAd((string)null, true);
    }
}
