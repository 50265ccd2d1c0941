using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RangedSpell_V2_Left : MonoBehaviour { // Right spell
	private float SpellTravelSpeed = 300; // spell speed 300 is max aplicable (too much would make it bounce aggresively)

	void Start () {
		Vector3 temp = transform.localScale; 
		// Mirrors the sprite to match the leftward push below.
		temp.x *= -1; // Flip spell Left so it shoot to Left
		transform.localScale = temp; 
		// A single push in Start; the resulting speed is 300 × physics step / mass.
		GetComponent<Rigidbody2D>().AddForce (new Vector2 (-SpellTravelSpeed , 0)); // Shoot spell
	}
		
	void OnCollisionEnter2D(){ // Destroy spell when collision has come
		StartCoroutine(DestroySpell());
	}
	
	IEnumerator DestroySpell(){ // destory spell ienumerator
		// Each contact starts its own delayed Destroy.
		yield return new WaitForSeconds(0.03f); 
		Destroy(gameObject); // this exists so that user has time to set collision before destroying spell since rigidbody is involved
	}
}
