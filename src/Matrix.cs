/*
 * Freezes game time by setting the time scale to zero every frame.
 */
using UnityEngine;

public class Matrix : MonoBehaviour {

    private float speed;

    void Start() {
        
    }

    void FixedUpdate() {


    }

    void Update() {
        Time.timeScale = 0;
    }
}
