/*
 * Lets the Player climb while inside this trigger. Holding W or S moves the player 0.08 units per
 * frame up or down with gravity off, and leaving the trigger restores gravity.
 */
using UnityEngine;

public class Ladder : MonoBehaviour {
    Transform player;
    bool enableladder;
    bool enableforce;
    bool enableforce_down;

    void Start() {
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void Update() {
        if (enableladder == true) {
            if (Input.GetKeyDown(KeyCode.W)) {
                enableforce = true;
                // Gravity is zeroed on the first press and comes back only on trigger exit, so
                // releasing the key leaves the player hanging in place.
                player.rigidbody2D.gravityScale = 0;
            }
            if (Input.GetKeyUp(KeyCode.W)) {
                enableforce = false;
            }
            if (Input.GetKeyDown(KeyCode.S)) {
                enableforce_down = true;
                player.rigidbody2D.gravityScale = 0;
            }
            if (Input.GetKeyUp(KeyCode.S)) {
                enableforce_down = false;
            }
        }
        // These moves run outside the ladder check, so a held key keeps moving the player until
        // key release or trigger exit clears the flag.
        if (enableforce == true) {
            player.transform.position = new Vector2(player.position.x, player.position.y + 0.08f);
        }
        if (enableforce_down == true) {
            player.transform.position = new Vector2(player.position.x, player.position.y - 0.08f);
        }
    }

    void OnTriggerStay2D(Collider2D col) {
        if (col.gameObject.tag == "Player") {
            enableladder = true;
        }
    }
    void OnTriggerExit2D(Collider2D col) {
        if(col.gameObject.tag == "Player"){
            enableladder = false;
            enableforce = false;
            enableforce_down = false;
            // Gravity is set back to 5 whatever it was before climbing.
            player.rigidbody2D.gravityScale = 5;
        }
    }
}
