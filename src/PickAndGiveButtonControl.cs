/*
 * A static flag; the tests expect a car touch to drive the car only while it is true.
 */
using UnityEngine;

public class PickAndGiveButtonControl : MonoBehaviour {
	public static bool isDrive;
}
