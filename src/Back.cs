/*
 * Menu button: it turns yellow on hover and white on exit, and a click loads the Menu scene.
 */
using UnityEngine;

public class Back : MonoBehaviour {
    void OnMouseEnter() {
        renderer.material.color = Color.yellow;
    }
    void OnMouseExit() {
        renderer.material.color = Color.white;
    }
    void OnMouseDown() {
        Application.LoadLevel("Menu");
    }
}
