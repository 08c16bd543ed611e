/*
 * Counts down a level time limit picked from LevelSelection.counter and shows the whole seconds
 * left in a UI Text. When time runs out it holds at zero, shows the failed-level object and shows
 * ads once.
 */
using UnityEngine;
using UnityEngine.UI;
using StartApp;

public class timeronscreen : MonoBehaviour {

public GameObject faildlevel;

public Text timer;
public float time;
public  int changetimer;
private bool shown;
	// Use this for initialization
	void Start () {
		shown= false;
		// Counters 0 to 15 each set a limit in seconds; any other value keeps the Inspector value
		// of time.
		if(LevelSelection.counter == 0){
			time = 90f;
		}
		if(LevelSelection.counter == 1){
			time = 100f;
		}
		if(LevelSelection.counter == 2){
			time = 230f;
		}
		if(LevelSelection.counter == 3){
			time = 230f;
		}
		if(LevelSelection.counter == 4){
			time = 230f;
		}
		if(LevelSelection.counter == 5){
			time = 230f;
		}
		if(LevelSelection.counter == 6){
			time = 230f;
		}
		if(LevelSelection.counter == 7){
			time = 230f;
		}
		if(LevelSelection.counter == 8){
			time = 230f;
		}
		if(LevelSelection.counter == 9){
			time = 230f;
		}
		if(LevelSelection.counter == 10){
			time = 230f;
		}
		if(LevelSelection.counter == 11){
			time = 230f;
		}
		if(LevelSelection.counter == 12){
			time = 200f;
		}
		if(LevelSelection.counter == 13){
			time = 220f;
		}
		if(LevelSelection.counter == 14){
			time = 240f;
		}
		if(LevelSelection.counter == 15){
			time = 240f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		time -= Time.deltaTime;
		// The cast truncates toward zero, so 89.7 seconds shows as 89.
		changetimer = (int)time;
		timer.text = "" + changetimer;
		if(time <= 0f){
			time = 0f ;
			faildlevel.SetActive(true);
			// shown limits the ads to one run, while faildlevel is set active again on every frame
			// after zero.
			if (!shown) {
				admob.Admob.Instance ().showBannerRelative (admob.AdSize.LeftBanner, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
				// Interstitial sources are tried in order (Heyzap, Unity Ads, AdMob, StartApp) and
				// only the first ready one shows; the AdMob banner shows in every case.
				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.fetch ();
					Heyzap.HZInterstitialAd.show ();
				}else if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
					UnityEngine.Advertisements.Advertisement.Show ();
				}else if (admob.Admob.Instance ().isInterstitialReady ()  ) {
					admob.Admob.Instance ().showInterstitial ();
					admob.Admob.Instance ().loadInterstitial ();
				}else {
						StartAppWrapper.loadAd ();
						StartAppWrapper.showAd ();
					}
					shown = true;
				}
			}
		}
}
