/*
 * Moves a character from keys read through CF2Input: holding Space moves it forward and plays a
 * run animation, while A and B play sharp-turn walk animations. Releasing any of these keys
 * cross-fades back to idle. ismove is static, so every instance shares one moving state.
 */
using UnityEngine;
using ControlFreak2;

public class PlayerMove : MonoBehaviour
{
	public Animator anim;
	public static bool ismove = false; 
	public bool left;
	public bool right;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (ismove == true) {
			// 12 units per second along local z, scaled by frame time so speed does not depend on
			// frame rate.
			transform.Translate(0, 0, 12 * Time.deltaTime);
		}
		if(ismove == false){
			transform.Translate(0, 0, 0 * Time.deltaTime);
		}



		// Root motion is on only while a turn key is held, so the turn animations move the
		// character themselves.
		if(right == true|| left == true){
			anim.applyRootMotion = true;
				}else{
				anim.applyRootMotion = false;
					}

		if(CF2Input.GetKeyDown(KeyCode.Space)){
			anim.CrossFade("HumanoidRun", 0.03f);
			ismove = true;
			print("pressing buttons");
		}
		if(CF2Input.GetKeyUp(KeyCode.Space)){
			anim.CrossFade("HumanoidIdle", 0.03f);
			print("unpresssingpressing buttons");
			ismove = false;
		}
		if(CF2Input.GetKeyDown(KeyCode.A)){
			anim.CrossFade("HumanoidWalkRightSharp", 0.03f);
			right = true;
		}
		if(CF2Input.GetKeyUp(KeyCode.A)){
			anim.CrossFade("HumanoidIdle", 0.03f);
			right = false;
		}

		if(CF2Input.GetKeyDown(KeyCode.B)){
			anim.CrossFade("HumanoidWalkLeftSharp", 0.03f);
			left = true;
		}
		if(CF2Input.GetKeyUp(KeyCode.B)){
			anim.CrossFade("HumanoidIdle", 0.03f);
			left= false;
		}

	}
}
