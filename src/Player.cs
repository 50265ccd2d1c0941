/*
 * Walks the character along its own right axis from horizontal input.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class Player : MonoBehaviour {
	public float speed = 3f;
	
	// Update is called once per frame
	void Update () {
		var controller = GetComponent<CharacterController>();
		var move = transform.TransformDirection(Vector3.right);
		
		var curSpeed = speed * Input.GetAxis("Horizontal");
		
		// SimpleMove scales by frame time and applies gravity itself.
		controller.SimpleMove(move * curSpeed);
	}
}
