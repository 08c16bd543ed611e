using UnityEngine;

public class unlockbuttons : MonoBehaviour {
public GameObject UnlockBox;
	// Use this for initialization
	void Start () {
	UnlockBox.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// "unlock" shows the box and "ok" hides it. Any other string is ignored.
	/// </summary>
	public void unlock(string s){
		if (s == "unlock") {
			UnlockBox.SetActive (true);
		}
		if (s == "ok") {
			UnlockBox.SetActive (false);
		}
	
	}
}
