/*
 * Places this HUD element once at start, relative to the main camera, with an x shift chosen by
 * the exact screen resolution, then logs that resolution.
 */
using UnityEngine;

public class HUD_location : MonoBehaviour {

    private Transform cam;
    void Start() {
        
        cam = GameObject.FindGameObjectWithTag("MainCamera").transform;
        // Only these three exact resolutions move the object; any other resolution leaves it where
        // the scene put it.
        if (Screen.width == 1024 && Screen.height == 768) {
            transform.position = new Vector3(cam.position.x-2.9f, cam.position.y+1.65f, cam.position.z+1f);
        }
        if (Screen.width == 1920 && Screen.height == 1080) {
            transform.position = new Vector3(cam.position.x - 7.3f, cam.position.y + 1.65f, cam.position.z + 1f);
        }
        if (Screen.width == 1136 && Screen.height == 639) {
            transform.position = new Vector3(cam.position.x - 7.3f, cam.position.y + 1.65f, cam.position.z + 1f);
        }
        Debug.Log("Resolution; " + Screen.width + " " + Screen.height);
        
    }

}
