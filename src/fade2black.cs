/*
 * Draws a full-screen black texture whose alpha starts at 1 and drops with elapsed time over five
 * seconds, fading the scene in from black.
 */
using UnityEngine;

public class fade2black : MonoBehaviour {
    public Texture2D blackTexture;
    private float alphaFadeValue = 1.0f;
    void Start () {
	
	}

    void Update() {
        alphaFadeValue -= Mathf.Clamp01(Time.deltaTime / 5f);
	}

    void OnGUI() {
        GUI.color = new Color(0f, 0f, 0f, alphaFadeValue);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTexture);
    }
}
