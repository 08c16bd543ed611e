/*
 * Shows the ATM prompt and the object group at start with the car prompt hidden; ButtonPressed
 * hides all three for "atm" or "car" and ignores any other string.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextControl : MonoBehaviour {
	public GameObject AtmText;
	public GameObject CarText;
	public GameObject ObjectParent;

	// Use this for initialization
	void Start () {
		AtmText.SetActive (true);
		CarText.SetActive (false);
		ObjectParent.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void ButtonPressed(string s){
		if(s == "atm"){
			AtmText.SetActive (false);
			CarText.SetActive (false);
			ObjectParent.SetActive (false);
		
		}
		if(s == "car"){
			AtmText.SetActive (false);
			CarText.SetActive (false);
		ObjectParent.SetActive (false);
		}
	
	}
}
