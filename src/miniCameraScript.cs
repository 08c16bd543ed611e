/*
 * Makes this camera follow the Player-tagged object's horizontal position and heading each frame,
 * keeping its own height, pitch and roll.
 */
using UnityEngine;


public class miniCameraScript : MonoBehaviour {

	public Transform playerCar;

	void start () {
		
	}

	void GetPlayerCar() {
		
	}
	// Update is called once per frame
	void Update () {
		// Unity objects compare as false when unassigned or destroyed, so the tag lookup reruns.
		if (playerCar == false) {
			playerCar = GameObject.FindGameObjectWithTag ("Player").transform;
		}
		
	}

	/// <summary>
	/// LateUpdate runs after every Update, so this uses the car's pose for the current frame.
	/// </summary>
	void LateUpdate () {
		transform.position = new Vector3 (playerCar.position.x,transform.position.y,playerCar.position.z);
		transform.eulerAngles = new Vector3 (transform.eulerAngles.x, playerCar.eulerAngles.y,transform.eulerAngles.z);
	}
}
