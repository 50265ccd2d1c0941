/*
 * Menu button: it turns yellow on hover and white on exit, and a click quits the application.
 */
using UnityEngine;

public class Quitgame : MonoBehaviour {
    void OnMouseEnter() {
        renderer.material.color = Color.yellow;
    }
    void OnMouseExit() {
        renderer.material.color = Color.white;
    }
    void OnMouseDown() {
        Application.Quit();
    }
}
