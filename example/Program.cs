// Plays Unity's part: builds one scene as the inspector would, runs frames and plays the player between them.
// The optional argument is the level, as the level menu would set it.
using System;
using System.Linq;
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

// Every new GameObject adds itself to the engine's scene list in its constructor, so creating one
// is all it takes to put it in the scene.
GameObject Go (string tag = "Untagged") => new GameObject { tag = tag };
// With no argument the level is 0, and an argument that is not a number makes int.Parse throw.
LevelSelection.counter = args.Length > 0 ? int.Parse (args [0]) : 0;
// The lock test expects these two values to hide the first two of the 16 locks.
PlayerPrefs.SetInt ("clear1", 1);
PlayerPrefs.SetInt ("cleare2", 2);
var model = Go ();
// The stub's Translate turns a local offset by this yaw, so at 90 a local +z step moves along +x.
model.transform.eulerAngles = new Vector3 (0, 90, 0);
var walk = model.AddComponent<PlayerMove> ();
walk.anim = model.AddComponent<Animator> ();
var car = Go ("Player");
var rcc = car.AddComponent<RCC_CarControllerV3> ();
var picker = Go ("Picker");
var pickup = Go ().AddComponent<PlayerPickupCash> ();
pickup.player = model;
pickup.CarCam = Go ();
pickup.PlayerCam = Go ();
pickup.CaControl = Go ();
pickup.Playercontrol = Go ();
// From an arrow at the origin, the stub's LookAt puts this cube at yaw atan2(10, 10) = 45 and
// pitch atan2(-5, 14.14) ≈ -19.47.
var cube = Go ("cube");
cube.transform.position = new Vector3 (10, 5, 10);
var arrow = Go ().AddComponent<ArrowPoint> ();
var mini = Go ().AddComponent<miniCameraScript> ();
mini.transform.position = new Vector3 (0, 50, 0);
mini.transform.eulerAngles = new Vector3 (90, 0, 0);
var hud = Go ();
var timer = hud.AddComponent<timeronscreen> ();
timer.timer = hud.AddComponent<Text> ();
timer.faildlevel = Go ();
timer.faildlevel.SetActive (false);
var texts = hud.AddComponent<TextControl> ();
texts.AtmText = Go ();
texts.CarText = Go ();
texts.ObjectParent = Go ();
var unlock = hud.AddComponent<unlockbuttons> ();
unlock.UnlockBox = Go ();
var locks = hud.AddComponent<unlocking> ();
locks.locks = Enumerable.Range (0, 16).Select (i => Go ()).ToArray ();
var named = new (string, GameObject)[] { ("player", model), ("picker", picker), ("carCam", pickup.CarCam), ("playerCam", pickup.PlayerCam),
	("atmText", texts.AtmText), ("unlockBox", unlock.UnlockBox), ("failPanel", timer.faildlevel) };

void Run (string step, float seconds = 0.04f, float dt = 0.02f) {
	// The frame count is rounded because 0.04 / 0.02 need not be exactly 2 in floating point; the
	// defaults give 2 frames, and one second gives 50.
	for (int i = 0; i < Math.Round (seconds / dt); i++) Engine.Frame (dt);
	Console.WriteLine ($"{step}: at {model.transform.position} yaw {model.transform.eulerAngles.y} {walk.anim.playing} root motion {walk.anim.applyRootMotion}; "
		+ $"active {string.Join (" ", named.Where (n => n.Item2.activeSelf).Select (n => n.Item1))}; car controller {rcc.enabled}; "
		+ $"arrow {arrow.transform.eulerAngles}; minimap {mini.transform.position} {mini.transform.eulerAngles}; locks {locks.locks.Count (l => l.activeSelf)}; timer {timer.timer.text}");
}
// The press is stamped with the coming frame's number, so only the first frame of Run sees it as
// down or up.
void Key (KeyCode key, bool down, string step) {
	if (down) CF2Input.Press (key); else CF2Input.Release (key);
	Run (step);
}

Run ("walking mode", 0.06f);
Key (KeyCode.Space, true, "space down");
Run ("space held", 1);
Key (KeyCode.Space, false, "space up");
Key (KeyCode.A, true, "A down");
Key (KeyCode.A, false, "A up");
Key (KeyCode.B, true, "B down");
Key (KeyCode.B, false, "B up");
pickup.gameObject.SendMessage ("OnTriggerEnter", Go ("Pick").AddComponent<Collider> ());
Run ("cash touched");
// Without isDrive set, the tests expect this touch to leave the car controller off and the walker
// as it was.
pickup.gameObject.SendMessage ("OnTriggerEnter", car.AddComponent<Collider> ());
Run ("car touched");
PickAndGiveButtonControl.isDrive = true;
pickup.gameObject.SendMessage ("OnTriggerEnter", car.GetComponent<Collider> ());
// Vector3 is a struct, so car and cube each get their own (20, 0, -5); the minimap test expects
// the camera to follow to (20, 50, -5) with yaw 45.
car.transform.position = cube.transform.position = new Vector3 (20, 0, -5);
car.transform.eulerAngles = new Vector3 (0, 45, 0);
Run ("drive button, car touched and driven, cube moved");
texts.ButtonPressed ("atm");
Run ("atm");
unlock.unlock ("unlock");
Run ("unlock");
unlock.unlock ("ok");
Run ("ok");
// timer.time is read once, before the frames run, so the run lasts one second longer than the time
// left.
Run ("time runs out", timer.time + 1, 0.5f);
