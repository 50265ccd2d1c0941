/*
 * Shows its renderer only while SpellSystem's static castingSpell flag is set, checked every
 * frame.
 */
using UnityEngine;

public class MagicCircle : SpellSystem {

	void Start () {
        gameObject.renderer.enabled = false;
	}

    void Awake() {
    }

	void Update () {
        if (castingSpell) {
            gameObject.renderer.enabled = true;
        }
        if (!castingSpell) {
            gameObject.renderer.enabled = false;
        }
	}
}
