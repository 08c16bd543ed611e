using UnityEngine;
using UnityStandardAssets.Cameras;

/// <summary>
/// Switches between walking and driving. ispickup and isgive are static, so they are shared by all
/// instances and survive scene reloads until SetWalking resets them.
/// </summary>
public class PlayerPickupCash : MonoBehaviour {
	public GameObject player;
	public GameObject picker;

	public static bool ispickup;
	public static bool isgive;

	public GameObject controller;
	public GameObject CarCam;
	public GameObject PlayerCam;
	public GameObject CaControl;
	public GameObject Playercontrol;

	// Use this for initialization
	void Start () {
		// SetWalking runs 0.03 s after Start. Until then the cameras and controls keep whatever
		// state the scene gives them.
		Invoke ("SetWalking", 0.03f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider hit ) {
		if (hit.gameObject.tag == "Pick") {

			ispickup = true;

			player.SetActive (false);

			picker.SetActive (true);
		
		}
		// A "Player"-tagged collider starts driving only once isDrive is set. Otherwise touching
		// it does nothing.
		if (hit.gameObject.tag == "Player" && PickAndGiveButtonControl.isDrive) {
			player.SetActive (false);
			controller.GetComponent<RCC_CarControllerV3> ().enabled = true;
			CarCam.SetActive (true);
			PlayerCam.SetActive (false);
			CaControl.SetActive (true);
			Playercontrol.SetActive (false);
		
		}
	
	}
	void SetWalking(){
		CaControl.SetActive (false);
		Playercontrol.SetActive (true);
		CarCam.SetActive (false);
		PlayerCam.SetActive (true);
		
		// This replaces the picker assigned in the inspector. If no object is tagged "Picker", the
		// next line throws.
		picker = GameObject.FindGameObjectWithTag ("Picker");
		picker.SetActive (false);
		controller = GameObject.FindGameObjectWithTag ("Player");
		controller.GetComponent<RCC_CarControllerV3> ().enabled = false;
		ispickup = false;
		isgive = false;
	}

}
