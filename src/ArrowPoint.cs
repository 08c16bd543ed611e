using UnityEngine;

public class ArrowPoint : MonoBehaviour {
	public Transform target;
 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Looked up every frame. This throws if nothing is tagged "cube".
	target = GameObject.FindGameObjectWithTag ("cube").transform;
	transform.LookAt (target);
	}
}
