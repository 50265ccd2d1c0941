/*
 * Each physics step, keeps the health bar 15 units left of and 8 units below the main camera.
 */
using UnityEngine;

public class HUD_healthbar : MonoBehaviour {
    private Transform cam;
    private float width;
    private float height;
    void Awake() {
        cam = GameObject.FindGameObjectWithTag("MainCamera").transform;
        width = Screen.width / 2;
        height = Screen.height / 2;
    }
    void FixedUpdate () {
        gameObject.transform.position = new Vector2(cam.position.x-15f, cam.position.y-8f);
	}
}
