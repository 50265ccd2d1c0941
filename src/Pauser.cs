/*
 * Releasing P toggles pause, and the time scale is set to 0 or 1 every frame.
 */
using UnityEngine;

public class Pauser : MonoBehaviour {
    private bool paused = false;

	void Update () {
	    if (Input.GetKeyUp(KeyCode.P)) {
            paused = !paused;
        }
        if (paused) {
            Time.timeScale = 0;
        }
        else Time.timeScale = 1;
	}
}
