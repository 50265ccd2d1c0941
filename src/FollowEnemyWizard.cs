using UnityEngine;

public class FollowEnemyWizard : MonoBehaviour {

	public Vector3 offset; // Because heatlth bar has its own "gameObject" it is not relative to enemy wizard.
	//this solves that problem. We want to get green bar in top of enemy, so we could also children health bar
	// to enemy wizard. NOT DONE THAT way since it had problem where we "scaled" the enemy so it also scaled the healthbar
	// ****This script makes health bar transform local position lock to enemy wizard **** (lock as a kinematic)
	// So health bar has own gameObject but it moves according to wizard
	
	private Transform enemyWizard; // Search enemy wizard
	
	void Awake (){	
	 	// Binds once to the first Enemy_Wizard found, so that wizard must exist when this Awake
	 	// runs.
	 	enemyWizard = GameObject.FindGameObjectWithTag("Enemy_Wizard").transform;	//Search enemy
	}
	
	void Update () { // follow enemy
	// World-space offset, so the wizard's scale flips never mirror the bar; for example (0, 1.5,
	// 0) keeps it 1.5 units above.
	transform.position = enemyWizard.position + offset; // set offset to local position
	}
}
