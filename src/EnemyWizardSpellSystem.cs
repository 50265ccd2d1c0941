using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class EnemyWizardSpellSystem : EnemyWizardController {
//*************************** All of these variables are set in the editor ****************
	public Rigidbody2D spell1; // spell 1 object
	public bool castingActive; // Is player casting
	/// <summary>
	/// Static: shared by all instances and read by the magic circle.
	/// </summary>
	public static bool castingSpell = false; // casting type is one spell
	public Transform castpoint; // spell cast spawn point
	private int SpellNRO = 1; // Casting type is SpellNro 1, this means spell 1 is spawned
	private bool cooldownOver = true; // Cooldown is complete
//********************************************** UNTIL HERE ********************************************
	
	void Start () {
		castingSpell = false; // reset values
		cooldownOver = true;
		castingActive = false; // enemy is not casting
	}
	
	void Update () {
		// cooldownOver drops to false as soon as Casting starts, so only one Casting coroutine
		// runs at a time per instance.
		if(cooldownOver == true && castSpell == true){ // if cooldown is over and player is into cast posistion
			// ( persons castSpell value )
			StartCoroutine(Casting()); // start casting melee routine
		}
	}
	
	/// <summary>
	/// Timeline from start: spell spawns at 0.4 s, circle hides at 0.6 s, next cast allowed at 2.1
	/// s.
	/// </summary>
	IEnumerator Casting(){ 
		
		castingActive = true; // set casting ACTIVE true
		castingSpell = true; // Set casting SPELL true ( so magic circle is spawned )
		cooldownOver = false; // disable cooldownOver so spell cant be cats while casting
		
		yield return new WaitForSeconds(0.4f); // wait 0.4 secs and cast spell (this is enemy wizard cast pattern time )
		
		if(SpellNRO == 1){ // if spell nro is 1 
		Instantiate(spell1, castpoint.position, Quaternion.identity); // spawn spell 1 prefab to castpoint position
		}
		
		castingActive = false; // set castingActive false since spell is already spawned
		
		StartCoroutine(CoolDown()); // start cooldown
	
    }
    IEnumerator CoolDown() { // cooldown iemrator
		yield return new WaitForSeconds(0.2f); // disable magic cricle visibility after 0.3 + 0.2 = 0.5 secs
		castingSpell = false;
		yield return new WaitForSeconds(1.5f); // set cooldown overvalues 1.5 secs later
		cooldownOver = true;
		
    }
}
