/*
 * Slides the camera along x with the horizontal axis, keeping it between about 15 and 35.
 */
using UnityEngine;

public class MoveCamera : MonoBehaviour {
	private Vector3 dir;
	public float speed = 3f;

	// Update is called once per frame
	void Update () {
		
		// Axis values within 0.2 of zero count as idle; the bounds are checked before each step,
		// so one step may overshoot.
		if(Input.GetAxis("Horizontal") > 0.2f){
			if(this.transform.position.x < 35f){
				dir = new Vector3(1f,0f,0f);
			}
			else{
				dir = new Vector3(0f,0f,0f);
			}
		}
		else if(Input.GetAxis("Horizontal") < -0.2f){
			if(this.transform.position.x > 15f){
				dir = new Vector3(-1f,0f,0f);
			}
			else{
				dir = new Vector3(0f,0f,0f);
			}
		}
		else{
			dir = new Vector3(0f,0f,0f);
		}
		this.transform.Translate(dir * speed * Time.deltaTime);
	}
}
