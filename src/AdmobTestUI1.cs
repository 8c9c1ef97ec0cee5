/*
 * Creates an interstitial ad keyed "Interstitial_1" in Awake, loads it in OnEnable and shows it
 * from Update once loaded; Unity runs Awake before OnEnable, so the ad exists before loading.
 */
using UnityEngine;
using com.microeyes.admob;
using UnityEngine.EventSystems;

[ExecuteInEditMode]
public class AdmobTestUI1 : MonoBehaviour {

	void Awake () {
        var _ad = AdmobManager.PrepareInterstitialAd("Interstitial_1");
        AdmobManager.OnAdLoadedEvent += MyCustom_OnAdLoadedEvent;
        _ad.AdUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        _ad.Create();
	}

    void OnEnable()
    {
        var _ad = AdmobManager.Get<InterstitialAd>("Interstitial_1");
        _ad.Load();
    }

    void MyCustom_OnAdLoadedEvent(string a_id)
    {
        Debug.LogError("MyCustom_OnAdLoadedEvent");
    }

    // Update is called once per frame
	void Update () {

        var _ad = AdmobManager.Get<InterstitialAd>("Interstitial_1");
        // Runs every frame, so Show is called on any frame where IsLoaded holds.
        if (_ad.IsLoaded)
        {
            _ad.Show();
        }
    }
}
