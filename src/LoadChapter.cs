/*
 * Chapter-select button that is unlocked when the shared LevelNRO is at least its chapternumber.
 * Locked buttons are grey and ignore hover and clicks; unlocked ones load the scene named by
 * target.
 */
using UnityEngine;

public class LoadChapter : UnlockedChapters {
    public int chapternumber;
    public string target;
    private bool locked = true;
    void Start() {
        if (LevelNRO >= chapternumber) {
            locked = false;
        }
        if (locked == true) {
            renderer.material.color = Color.gray;
        }
    }
    void OnMouseEnter() {
        if (locked == false) {
            renderer.material.color = Color.yellow;
        }
    }
    void OnMouseExit() {
        if (locked == false) {
            renderer.material.color = Color.white;
        }
    }
    void OnMouseDown() {
        if (locked == false) {
            Application.LoadLevel(target);
        }
    }
}
