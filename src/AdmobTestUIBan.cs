/*
 * Configures and loads a bottom-centred portrait banner ad in Start, logs whenever the manager
 * raises its ad-loaded event whatever the id, and quits the application from Update while Escape
 * is held.
 */
using UnityEngine;
using com.microeyes.admob;
using UnityEngine.EventSystems;

[ExecuteInEditMode]
public class AdmobTestUIBan : MonoBehaviour {

	void Start () {
        var _ad = AdmobManager.Prepare<BannerAd>("banner_with_diff_unit_id");
        AdmobManager.OnAdLoadedEvent += MyCustom_OnAdLoadedEvent;
        _ad.AdUnitId = "YOUR_BANNER_AD_UNIT_ID";
        _ad.BannerType = EBannerAdType.BANNER;
        _ad.Orientation = EOrientation.PORTRAIT;
        _ad.AnimInType = EAnimationInType.FADE_IN;
        _ad.AnimOutType = EAnimationOutType.FADE_OUT;
        _ad.SetPosition(EPosition.HORIZ_CENTER, EPosition.BOTTOM);
        // All settings are assigned before Create, and Load comes after it.
        _ad.Create();
        _ad.Load();
	}

    void MyCustom_OnAdLoadedEvent(string a_id)
    {
        Debug.LogError("MyCustom_OnAdLoadedEvent");
    }

    // Update is called once per frame
	void Update () {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit(); 
        }
	}
}
