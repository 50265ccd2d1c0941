using UnityEngine;

public class Exit : MonoBehaviour {

	public Transform text; // Game text when user presses ESC, if he does it spawnes text instead of going back to menu "now player has to respond"
	public Transform loc; // used for text location, it is set on center of player
	bool yesno; // default yesno is false
	bool paused; // default is  false
	
	void Update () {
		
	// yesno stops a second Esc from spawning another prompt.
	if(yesno == false && Input.GetKeyDown(KeyCode.Escape)){ //Sets game pause and insriate text.
		paused = true;
		Instantiate(text, loc.position, Quaternion.identity);
		yesno = true; // set yesno true, this needs to be active to prevent instantating more than one talk text
	}
	
	// Update keeps running at timeScale 0, so Y and N are still read during the pause.
	if(yesno == true){ // if yesno
		if(Input.GetKeyDown(KeyCode.Y) ){ // if user presses Y 
		Application.LoadLevel("Menu"); // load menu
		}
		if(Input.GetKeyDown(KeyCode.N) ){ // if user presses n
		yesno = false; // disable yesno
		paused = false; // disable pause
		// The prompt prefab must carry the quityesno tag, or N leaves it on screen.
		Destroy(GameObject.FindGameObjectWithTag("quityesno")); // find talk text that spawned and destroy it
		}
	}
	
	if(paused == true){ // if paused is true
		// Written every frame from paused, so this overrides timeScale set by any other script.
		Time.timeScale = 0f; // stops time
		}
	if(paused == false){ // otherwise it is false
		Time.timeScale = 1f; // time continue
		}
	}
}
