/*
 * Menu button: it turns yellow on hover and white on exit, and a click loads the Menu_load scene.
 */
using UnityEngine;

public class Loadgame : MonoBehaviour {
    void OnMouseEnter() {
        renderer.material.color = Color.yellow;
    }
    void OnMouseExit() {
        renderer.material.color = Color.white;
    }
    void OnMouseDown() {
        Application.LoadLevel("Menu_load");
    }
}
