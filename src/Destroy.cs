/*
 * Destroys its game object four seconds after Start, using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class Destroy : MonoBehaviour {
	void Start() {
		StartCoroutine(Wait());
	}
	IEnumerator Wait() {
        yield return new WaitForSeconds(4F);
        Destroy(gameObject);
    }
}
