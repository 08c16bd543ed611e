// Stand-ins for the Unity assets that the scripts call: Control Freak 2's input (a key pressed or released by
// the host counts for one frame), Realistic Car Controller's car script and Standard Assets' cameras.
using System.Collections.Generic;
using UnityEngine;

namespace ControlFreak2 {
	public static class CF2Input {
		static Dictionary<KeyCode, int> down = new (), up = new ();
		public static void Press (KeyCode key) => down [key] = Time.frameCount;
		public static void Release (KeyCode key) => up [key] = Time.frameCount;
		public static bool GetKeyDown (KeyCode key) => down.TryGetValue (key, out var f) && f == Time.frameCount;
		public static bool GetKeyUp (KeyCode key) => up.TryGetValue (key, out var f) && f == Time.frameCount;
	}
}

public class RCC_CarControllerV3 : MonoBehaviour { }

namespace UnityStandardAssets.Cameras {
	// A namespace exists only through a type.
	static class Namespace { }
}
