/*
 * Trigger that reports its chapternumber to the UnlockedChapters object the first time the Player
 * enters, and ignores later entries.
 */
using UnityEngine;

public class UnlockChapter : MonoBehaviour {

    private UnlockedChapters chapters;
    private bool first;
    void Awake() {
        chapters = FindObjectOfType<UnlockedChapters>();
    }
    public int chapternumber;

    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.tag == "Player" && first == false) {
            chapters.LevelCompleted(chapternumber);
            first = true;
        }
    }
}
