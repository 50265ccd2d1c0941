using UnityEngine;

public class EnemyWizard_hp_enable : EnemyWizardHealth {
	bool enemyhealthbaractive = true; // check that enemy is alive and enemyt iss active
	
	void Start () {
	}
	
	void Update () {
		// health is shared, so any wizard reaching 0 removes this object; the flag stops repeated
		// Destroy calls.
		if(enemyhealthbaractive == true && EnemyWizardHealth.health <= 0){ // if healt is 0 or lower
		Destroy(gameObject); // destry enemy
		enemyhealthbaractive = false; // disable enemyhealthbar, it needs to dissaper belive object is destroyes
		}
	}
}
