/*
 * Hides the system cursor and, each frame, places this object at the mouse position scaled to 0–1
 * by screen size, keeping its starting z.
 */
using UnityEngine;

public class CursorIcon : MonoBehaviour {
    private float z;
    void Start() {
        Screen.showCursor = false;
        z = transform.position.z;
    }

	void Update () {
        float posX = Input.mousePosition.x / Screen.width;
        float posY = Input.mousePosition.y / Screen.height;
        gameObject.transform.position = new Vector3(posX, posY, z);
	}
}
