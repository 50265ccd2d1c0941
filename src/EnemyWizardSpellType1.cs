using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyWizardSpellType1 : EnemyWizardSpellSystem { // spell no 1
	private float SpellTravelSpeed = 300f; // spell speed
	private bool forceused; // check if force has use to prevent spam
	private bool flipOnce; // same as above ^
		
	void Start () {
		forceused = false;
		flipOnce = false;
	}
	
	
	/// <summary>
	/// Direction comes from the shared static on the first Update, so the spell keeps whichever way
	/// the caster faced then.
	/// </summary>
	void Update () { 
		
		if(forceused == false){ // if force is not applied
			if(!EnemyWizardController.CastDirectionIsRight){ // check if player is behinf enemy
				if(flipOnce == false){ // if spell isnt flipped already
					Flip(); // flip spell so "it shoot from enemy"
					flipOnce = true; // spell has get flipped
				}
				// A single push; the resulting speed is 300 × physics step / mass.
				GetComponent<Rigidbody2D>().AddForce (new Vector2 (-SpellTravelSpeed , 0)); // shoot spell backwards
			}
			if(EnemyWizardController.CastDirectionIsRight){ // if player is front of enemy
				GetComponent<Rigidbody2D>().AddForce (new Vector2 (SpellTravelSpeed , 0)); // shoot spell forward
			}
			forceused = true; // set force used true
		}
	}
	
	/// <summary>
	/// Mirrors only this spell; the shared facing flags stay untouched.
	/// </summary>
	void Flip(){ // FLip spell so it moves forward
		Vector3 temp = transform.localScale;
		temp.x *= -1;
		transform.localScale = temp;
	}
	
	void OnCollisionEnter2D(){ // when spell collides something
		StartCoroutine(DestroySpell());
	}
	
	IEnumerator DestroySpell(){ // Destroy spell
		// Removal waits 0.03 s after contact.
		yield return new WaitForSeconds(0.03f);
		Destroy(gameObject);
	}
}
