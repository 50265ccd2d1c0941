/*
 * Area spell that mirrors itself horizontally if the static facing flag says the player faces
 * left, then destroys itself after five seconds.
 */
using UnityEngine;
using System.Collections;

public class AOE : PlayerControllerScript {

	void Start () {
	    if (facingRight2 == false) {
            Flip();
        }
        StartCoroutine(DestroySpell());
	}

    private void Flip() {
        Vector3 scale = transform.localScale;
        scale.x *= -1;
        transform.localScale = scale;
    }

    IEnumerator DestroySpell() {
        yield return new WaitForSeconds(5f);
        Destroy(gameObject);
    }
}
