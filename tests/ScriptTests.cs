/*
 * Builds small scenes on the stub engine, runs frames with Engine.Frame and checks the scripts
 * through activeSelf, static flags, Text and console output. The scene list, clock, prefs, script
 * flags and ad readiness are all static, so the constructor resets them before each test and
 * parallel runs are turned off for the assembly. Walker builds the on-foot scene with a tagged
 * car, and Timer builds the countdown scene; several tests reuse both.
 */
using System;
using System.IO;
using System.Linq;
using admob;
using ControlFreak2;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class ScriptTests {
	public ScriptTests () {
		// Time.frameCount is not reset, so key stamps left in CF2Input by earlier tests name past
		// frames and never match again.
		Engine.Clear ();
		PlayerPrefs.DeleteAll ();
		PlayerMove.ismove = PickAndGiveButtonControl.isDrive = PlayerPickupCash.ispickup = false;
		LevelSelection.counter = 0;
		HZInterstitialAd.available = Advertisement.ready = Admob.interstitialReady = false;
	}

	static GameObject Go (string tag = "Untagged") => new GameObject { tag = tag };

	static void Frames (int count, float dt = 0.02f) {
		for (int i = 0; i < count; i++) Engine.Frame (dt);
	}

	static string Active (params GameObject[] objects) => string.Join (" ", objects.Select (o => o.activeSelf));

	/// <summary>
	/// The player camera and controls start inactive and the car ones active, and the car carries
	/// the Player tag, a controller and a collider; the Picker object is created but not assigned.
	/// </summary>
	static PlayerPickupCash Walker () {
		var p = Go ().AddComponent<PlayerPickupCash> ();
		p.player = Go ();
		p.CarCam = Go ();
		p.PlayerCam = Go ();
		p.PlayerCam.SetActive (false);
		p.CaControl = Go ();
		p.Playercontrol = Go ();
		p.Playercontrol.SetActive (false);
		Go ("Picker");
		var car = Go ("Player");
		car.AddComponent<RCC_CarControllerV3> ();
		car.AddComponent<Collider> ();
		return p;
	}

	static timeronscreen Timer () {
		var t = Go ().AddComponent<timeronscreen> ();
		t.timer = t.gameObject.AddComponent<Text> ();
		t.faildlevel = Go ();
		t.faildlevel.SetActive (false);
		t.time = 50;
		return t;
	}

	[Fact]
	public void PickupSetsWalkingMode003sAfterStart () {
		var p = Walker ();
		var car = GameObject.FindGameObjectWithTag ("Player").GetComponent<RCC_CarControllerV3> ();
		PlayerPickupCash.ispickup = PlayerPickupCash.isgive = true;
		// Start runs on the first frame at Time.time 0.02, so a 0.03 s delay falls due at 0.05:
		// not yet at the second frame's 0.04, but at the third's 0.06.
		Frames (2);
		Assert.True (car.enabled);
		Frames (1);
		Assert.Equal ("False False False True True False False False", string.Join (" ", car.enabled, PlayerPickupCash.ispickup,
			PlayerPickupCash.isgive, Active (p.PlayerCam, p.Playercontrol, p.CarCam, p.CaControl, p.picker)));
	}

	[Fact]
	public void TouchingCashPicksItUp () {
		var p = Walker ();
		Frames (3);
		p.gameObject.SendMessage ("OnTriggerEnter", Go ("Pick").AddComponent<Collider> ());
		Assert.Equal ("True False True", PlayerPickupCash.ispickup + " " + Active (p.player, p.picker));
	}

	[Fact]
	public void TouchingTheCarDrivesItOnlyOnceIsDriveIsSet () {
		var p = Walker ();
		Frames (3);
		string Touch () {
			// The same collider is touched each time, so only the isDrive flag differs between the
			// two touches.
			p.gameObject.SendMessage ("OnTriggerEnter", p.controller.GetComponent<Collider> ());
			return p.controller.GetComponent<RCC_CarControllerV3> ().enabled + " " + Active (p.player, p.PlayerCam, p.Playercontrol, p.CarCam, p.CaControl);
		}
		Assert.Equal ("False True True True False False", Touch ());
		PickAndGiveButtonControl.isDrive = true;
		Assert.Equal ("True False False False True True", Touch ());
	}

	[Fact]
	public void TextControlShowsAtmTextUntilAtmIsPressed () {
		var t = Go ().AddComponent<TextControl> ();
		t.AtmText = Go ();
		t.CarText = Go ();
		t.ObjectParent = Go ();
		Frames (1);
		t.ButtonPressed ("other");
		Assert.Equal ("True False True", Active (t.AtmText, t.CarText, t.ObjectParent));
		t.ButtonPressed ("atm");
		Assert.Equal ("False False False", Active (t.AtmText, t.CarText, t.ObjectParent));
	}

	[Fact]
	public void ArrowFollowsTheCube () {
		var cube = Go ("cube");
		var arrow = Go ().AddComponent<ArrowPoint> ();
		cube.transform.position = new Vector3 (10, 0, 0);
		Frames (1);
		// From the origin, (10, 0, 0) gives yaw atan2(10, 0) = 90, and (0, 10, 10) below gives
		// pitch atan2(-10, 10) = -45 and yaw 0.
		Assert.Equal ("(0, 90, 0)", arrow.transform.eulerAngles.ToString ());
		cube.transform.position = new Vector3 (0, 10, 10);
		Frames (1);
		Assert.Equal ("(-45, 0, 0)", arrow.transform.eulerAngles.ToString ());
	}

	[Fact]
	public void PlayerMoveRunsOnSpaceAndTurnsOnA () {
		var c = Go ().AddComponent<PlayerMove> ();
		c.anim = c.gameObject.AddComponent<Animator> ();
		c.transform.eulerAngles = new Vector3 (0, 90, 0);
		string Key (KeyCode key, bool down) {
			if (down) CF2Input.Press (key); else CF2Input.Release (key);
			// Two half-second frames per step, and the press counts only in the first of them.
			Frames (2, 0.5f);
			return c.anim.playing + " " + c.anim.applyRootMotion + " " + c.transform.position;
		}
		Assert.Equal ("HumanoidRun False (6, 0, 0)", Key (KeyCode.Space, true));
		Assert.Equal ("HumanoidIdle False (12, 0, 0)", Key (KeyCode.Space, false));
		Assert.Equal ("HumanoidWalkRightSharp True (12, 0, 0)", Key (KeyCode.A, true));
		Assert.Equal ("HumanoidIdle False (12, 0, 0)", Key (KeyCode.A, false));
	}

	[Fact]
	public void MinimapFollowsTheCarsPlaceAndYaw () {
		var car = Go ("Player");
		var cam = Go ().AddComponent<miniCameraScript> ();
		cam.transform.position = new Vector3 (0, 50, 0);
		cam.transform.eulerAngles = new Vector3 (90, 0, 0);
		Frames (1);
		car.transform.position = new Vector3 (3, 1, 4);
		car.transform.eulerAngles = new Vector3 (5, 30, 0);
		Frames (1);
		// Only the car's x, z and yaw are expected to carry over: the height stays 50, and the
		// car's y of 1 and pitch of 5 are dropped.
		Assert.Equal ("(3, 50, 4) (90, 30, 0)", cam.transform.position + " " + cam.transform.eulerAngles);
	}

	[Fact]
	public void TimerCountsDownFromTheLevelsTimeAndFailsAtZero () {
		LevelSelection.counter = 12;
		var t = Timer ();
		Frames (1, 0.3f);
		Assert.Equal ("199", t.timer.text);
		// One 200 s frame overshoots the count, yet the time is expected to stop at 0 rather than
		// go below it.
		Frames (1, 200);
		Frames (2, 0.5f);
		Assert.Equal ("0 0 True", t.timer.text + " " + t.time + " " + t.faildlevel.activeSelf);
		LevelSelection.counter = 16;
		t = Timer ();
		Frames (1, 0.3f);
		// Level 16 is expected to keep the preset 50, which reads as 49 after 0.3 s.
		Assert.Equal ("49 False", t.timer.text + " " + t.faildlevel.activeSelf);
	}

	[Fact]
	public void UnlockBoxShowsOnUnlockAndHidesOnOk () {
		var u = Go ().AddComponent<unlockbuttons> ();
		u.UnlockBox = Go ();
		Frames (1);
		Assert.False (u.UnlockBox.activeSelf);
		u.unlock ("unlock");
		Assert.True (u.UnlockBox.activeSelf);
		u.unlock ("ok");
		Assert.False (u.UnlockBox.activeSelf);
	}

	[Fact]
	public void LockHidesWhenItsKeyHoldsItsNumber () {
		var u = Go ().AddComponent<unlocking> ();
		u.locks = Enumerable.Range (0, 16).Select (i => Go ()).ToArray ();
		PlayerPrefs.SetInt ("clear1", 1);
		PlayerPrefs.SetInt ("cleare2", 2);
		// cleare3 holds 4 rather than 3, so lock 2 stays, while clear1 = 1, cleare2 = 2 and
		// cleare16 = 16 hide locks 0, 1 and 15.
		PlayerPrefs.SetInt ("cleare3", 4);
		PlayerPrefs.SetInt ("cleare16", 16);
		Frames (1);
		Assert.Equal ("0 1 15", string.Join (" ", Enumerable.Range (0, 16).Where (i => !u.locks [i].activeSelf)));
	}

	[Fact]
	public void OneAdFromTheFirstReadyNetworkInOrder () {
		// Each call clears the engine and builds a fresh timer, so scripts or invokes left from
		// the last call print nothing into the capture.
		string Ad () {
			Engine.Clear ();
			Timer ();
			var stdout = Console.Out;
			var output = new StringWriter ();
			Console.SetOut (output);
			// Three 100 s frames are expected to print one banner and one interstitial.
			Frames (3, 100);
			Console.SetOut (stdout);
			return output.ToString ().Replace ("AdMob: banner defaultBanner\n", "banner, ").Trim ();
		}
		// As each network is made unready in turn, the expected order of preference is Heyzap,
		// Unity Ads, AdMob, then StartApp, which has no readiness check.
		HZInterstitialAd.available = Advertisement.ready = Admob.interstitialReady = true;
		Assert.Equal ("banner, Heyzap: interstitial", Ad ());
		HZInterstitialAd.available = false;
		Assert.Equal ("banner, Unity Ads: video", Ad ());
		Advertisement.ready = false;
		Assert.Equal ("banner, AdMob: interstitial", Ad ());
		Admob.interstitialReady = false;
		Assert.Equal ("banner, StartApp: interstitial", Ad ());
	}
}
