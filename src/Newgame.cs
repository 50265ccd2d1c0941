/*
 * Menu button: it turns yellow on hover and white on exit, and a click loads the Chapter1 scene.
 */
using UnityEngine;

public class Newgame : MonoBehaviour {
    void OnMouseEnter() {
        renderer.material.color = Color.yellow;
    }
    void OnMouseExit() {
        renderer.material.color = Color.white;
    }
    void OnMouseDown () {
        Application.LoadLevel("Chapter1");
    }
}
