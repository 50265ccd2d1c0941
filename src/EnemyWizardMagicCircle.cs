using UnityEngine;

public class EnemyWizardMagicCircle : EnemyWizardSpellSystem { // enemy wizard magic circle effect
	// its variables wont be accessed so they are set on the enemyWizardSpellCircle

	void Start () {
		// renderer is the Unity 4 shortcut for this object's Renderer.
		gameObject.renderer.enabled = false; // disbale circle
	}
	
	void Update () { // this needs to be here since we need to specify which object controls it
		// castingSpell is static, so any wizard's cast shows every circle.
		if(castingSpell){ // if casting spell is true
			gameObject.renderer.enabled = true; // enable circle for 0.3 secs ( whitch is cast pattern time )
		}
		if(!castingSpell){ // after casting has been published disable circle
			gameObject.renderer.enabled = false;
		}
	}
}
