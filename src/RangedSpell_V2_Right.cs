using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RangedSpell_V2_Right : MonoBehaviour { // Right spell, in contrary to Left spell thnen does not need to be flipped
	private float SpellTravelSpeed = 300; // speed limit is 300, it creates funny look if its over this

	void Start () { // As null fire spell that flies right
		// A single push at spawn; the sprite keeps its original facing.
		GetComponent<Rigidbody2D>().AddForce (new Vector2 (SpellTravelSpeed , 0)); 
	}
	void OnCollisionEnter2D(){ // If spell collides something
		// Each contact starts its own delayed Destroy, 0.03 s later.
		StartCoroutine(DestroySpell());
	}
	IEnumerator DestroySpell(){ // Destroy spell ienumerator
		yield return new WaitForSeconds(0.03f);// 0.03 secs after collision it is destroyes
		Destroy(gameObject);
	}
}
