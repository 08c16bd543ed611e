/*
 * Hides level lock objects every frame from values stored in PlayerPrefs, so a lock hidden here is
 * never shown again by this script.
 */
using UnityEngine;

public class unlocking : MonoBehaviour {

/// <summary>
/// Index n-1 is the lock for level n; a matching key whose index is past the array's end throws
/// IndexOutOfRangeException.
/// </summary>
public GameObject[] locks;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// GetInt returns 0 for a missing key, so a level with no stored value keeps its lock. This
		// key is "clear1"; the others are "cleare" plus the number, and each must hold that same
		// number, so "cleare5" must equal 5.
		if (PlayerPrefs.GetInt ("clear1") == 1) {
			locks [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("cleare2") == 2) {
			locks [1].SetActive (false);
		}	
		if (PlayerPrefs.GetInt ("cleare3") == 3) {
			locks [2].SetActive (false);
		} if (PlayerPrefs.GetInt ("cleare4") == 4) {
			locks [3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("cleare5") == 5) {
			locks [4].SetActive (false);
		}	
		if (PlayerPrefs.GetInt ("cleare6") == 6) {
			locks [5].SetActive (false);
		} if (PlayerPrefs.GetInt ("cleare7") == 7) {
			locks [6].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("cleare8") == 8) {
			locks [7].SetActive (false);
		}	
		if (PlayerPrefs.GetInt ("cleare9") == 9) {
			locks [8].SetActive (false);
		} if (PlayerPrefs.GetInt ("cleare10") == 10) {
			locks [9].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("cleare11") == 11) {
			locks [10].SetActive (false);
		}	
		if (PlayerPrefs.GetInt ("cleare12") == 12) {
			locks [11].SetActive (false);
		} if (PlayerPrefs.GetInt ("cleare13") == 13) {
			locks [12].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("cleare14") == 14) {
			locks [13].SetActive (false);
		}	
		if (PlayerPrefs.GetInt ("cleare15") == 15) {
			locks [14].SetActive (false);
		} if (PlayerPrefs.GetInt ("cleare16") == 16) {
			locks [15].SetActive (false);
		}
	}
}
