// Stand-ins for two store assets the scripts name: the RCC car controller, never called, and the
// adsJD ad manager, an ad service that is not rebuilt: it only logs, and no ad network is reached.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour { }

public class adsJD : MonoBehaviour
{
    public bool interstitialLoaded, interstitialShown;

    public void requestInterstitialAd()
    {
        interstitialLoaded = true;
        Debug.Log("Interstitial ad requested");
    }

    public void showInterstitialAd()
    {
        if (!interstitialLoaded) return;
        interstitialShown = true;
        Debug.Log("Interstitial ad shown");
    }
}
