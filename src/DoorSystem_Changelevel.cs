using UnityEngine;

public class DoorSystem_Changelevel : MonoBehaviour {
	bool enabledoor;
	public string target; // name of the level to load
	public Transform text; // black texture
	public Transform loc; // location of the black texture
	void Update () {
		
		if(enabledoor == true && Input.GetKeyDown(KeyCode.W)){ //if there on zone on door and player presses w
			Instantiate(text, loc.position, Quaternion.identity); // instantiate black texture
			// target must match a scene name added to the build settings.
			Application.LoadLevel(target); // change level where name matches target name (set on unity)
		}
	}
	
	/// <summary>
	/// Set every physics step while inside and cleared on exit, so W works only inside the zone.
	/// </summary>
	void OnTriggerStay2D(Collider2D col){ // When player is on zone
		if(col.gameObject.tag == "Player"){
			enabledoor = true;
		}
	}
	void OnTriggerExit2D(Collider2D col){ // after player    left on zone
		if(col.gameObject.tag == "Player"){
			enabledoor = false;
		}
	}
}
