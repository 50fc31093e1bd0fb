/// <summary>
/// Shows an interstitial 0.4 seconds after starting, then requests another load one second later
/// for a later show.
/// </summary>
[System.Serializable]
public class ChartBoost_Show : UnityEngine.MonoBehaviour
{
    public System.Collections.IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(0.4f);
        ChartboostAd.Instance().ShowInterstitialAd((string)null);
        yield return new UnityEngine.WaitForSeconds(1f);
        ChartboostAd.Instance().LoadInterstitialAd((string)null, true);
    }
}
