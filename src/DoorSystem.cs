using UnityEngine;

public class DoorSystem : MonoBehaviour {
	public Transform door_destination;
	Transform player; 
	bool enabledoor;
	void Start () {// Find player
		// Needs an object tagged Player in the scene when Start runs.
		player = GameObject.FindGameObjectWithTag("Player").transform;		
	}

	void Update () {
		
		if(enabledoor == true && Input.GetKeyDown(KeyCode.W)){ //If player can use door
			// Only x and y are copied, so the player's z becomes 0.
			player.transform.position = new Vector2 (door_destination.position.x, door_destination.position.y); //S set players position to destination that is set on editor
		}
	}
	
	/// <summary>
	/// Set every physics step while inside and cleared on exit, so W works only inside the zone.
	/// </summary>
	void OnTriggerStay2D(Collider2D col){ // When On zone on door
		if(col.gameObject.tag == "Player"){ // It must be player
			enabledoor = true; // Enable door
		}
	}
	void OnTriggerExit2D(Collider2D col){ //After player left zone on door
		if(col.gameObject.tag == "Player"){
			enabledoor = false; // Player cannot use door
		}
	}
}
