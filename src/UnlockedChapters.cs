/*
 * Keeps the highest unlocked chapter in the static LevelNRO, starting at 1. LevelCompleted only
 * ever raises it, and the object survives scene loads.
 */
using UnityEngine;

public class UnlockedChapters : MonoBehaviour {
    public static int LevelNRO = 1;

	void Start () {
        DontDestroyOnLoad(gameObject);
	}

    public void LevelCompleted(int chapter) {
        if (LevelNRO < chapter) {
            Debug.Log("Chapter unlocked");
            LevelNRO = chapter;
        }
        else {
            Debug.Log("Chapter already unlocked");
        }
        
    }
}
