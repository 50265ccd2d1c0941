using UnityEngine;

public class CheckPoint : MonoBehaviour {

	public Transform respawn; //Respawn point
	bool firsttime = true;
	
	void OnTriggerEnter2D(Collider2D col) { //If player collides withe checkpoint
		if(col.gameObject.tag == "Player" && firsttime){ //And If player havent encountered checkpint one
			// Assigning a Vector2 sets the respawn point's z to 0.
			respawn.transform.position = new Vector2(transform.position.x, transform.position.y); // Set respawn point same as checkpoint
			firsttime = false;
		}
	}
}
