/*
 * Places itself once at a fixed viewport point, 4 units in front of the main camera.
 */
using UnityEngine;

public class hudloc : MonoBehaviour {
    
	void Start () {
        transform.position = Camera.main.ViewportToWorldPoint(new Vector3(.295f, .585f, 4f));
	}
}
