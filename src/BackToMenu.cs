using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BackToMenu : MonoBehaviour // Back to Menu tough text when pressed y
{ // when player touches wall to finish the game, it spawns a lock and proceeds to go back to menu when pressed y ( we use this script since we are still in game)
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag == "Player"){ // if player
			// Every Player entry starts another wait, counted in scaled seconds, so a pause delays
			// it.
			StartCoroutine(Wait()); // run  ienumerator
		}
		
	}
	IEnumerator Wait() { 
        yield return new WaitForSeconds(5F); // load the leve "Menu" 5 secs after player touches the wall
        // "Menu" must be a scene added to the build settings.
        Application.LoadLevel("Menu"); // and is in this level ( Menu )
    }
}
