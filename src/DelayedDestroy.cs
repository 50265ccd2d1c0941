/*
 * Destroys its game object once wait seconds have passed after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DelayedDestroy : MonoBehaviour {
	public float wait = 0.3f;
	void Start () {
		StartCoroutine(Wait());
	}
	IEnumerator Wait() {
		yield return new WaitForSeconds(wait);
		Destroy(gameObject);
    }
}
