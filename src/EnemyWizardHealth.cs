using UnityEngine;

public class EnemyWizardHealth : MonoBehaviour {
//*************************** All of these variables are set in the editor ****************
	public static float health = 100.0f; // Healt bar on range 0 to 100
	public float repeatDamagePeriod = 0.2f; // set period when to take damage 0.2 = when 0.2 secs has be past next hit is available to delt damage
	public float damageAmount = 34f; // every hit takes 34 point from the healt bar
	public float repeatDamagePeriod_AOE = 0.02f; // Damage multiplier when inside fireLoop (AOE spell)
	public float damageAmount_AOE = 2f; // This parameter indicated how much health is reduced when inside fireLoop
	public Transform Blood; // Blood under dead body
	
	private SpriteRenderer healthBar_Enemy_Wizard;
	private float lastHitTime; // Last Ime when enemy was hit
	private Vector3 healthScale;
	private Animator anim; 
	private Transform enemyWizard;
	private Transform enemyWizardhealthbarObject;
	private bool AOE_Damage_On = false; // Is AOE damamge active
	
//********************************************** UNTIL HERE ********************************************

   void Awake () { // Before publishing other scripts
   		// Awake needs a HealthBar_Enemy_Wizard object and an Enemy_Wizard tagged object in the
   		// scene, else it throws.
   		healthBar_Enemy_Wizard = GameObject.Find("HealthBar_Enemy_Wizard").GetComponent<SpriteRenderer>(); // search enemy WIZARD healthbar object
   		anim = GetComponent <Animator>(); // search for Animator on this object
   		health = 100.0f; // reset healt to default (MAX)
		
		// The starting bar scale is stored as the width for 100 health.
		healthScale = healthBar_Enemy_Wizard.transform.localScale; // check current healthbarscale
		enemyWizard = GameObject.FindGameObjectWithTag("Enemy_Wizard").transform; // search enemyWizard
		
	}
	
	
	void FixedUpdate () { // After publishing other scripts
	
	if(AOE_Damage_On){ // If player is inside fireloop (this bool value is set some another scripts)
		
		// At most one AOE tick per physics step; 50 ticks of 2 take 100 health to 0.
		if(Time.time > lastHitTime + repeatDamagePeriod_AOE){ // since player moves around inside fireloop this shuld
			// make constant damage amount
			health -= damageAmount_AOE;
			// Hits and AOE share lastHitTime, so an AOE tick also delays the next spell hit by 0.2
			// s.
			lastHitTime = Time.time;
			UpdateHealthBar();	
		}	
		if(health <= 0){ // if healt is 0 or less set AOE Damage off
		AOE_Damage_On = false;
		Instantiate(Blood, transform.position, Quaternion.identity); // Spawn enemyblood prefab under player
		// Removes the first object the Enemy_Wizard tag lookup returns.
		Destroy(GameObject.FindGameObjectWithTag("Enemy_Wizard")); // destroy enemy and spawn dead body
		}
	}
	}
	void OnTriggerEnter2D(Collider2D col){ // some another script disables or enables player trigger
		if(col.gameObject.tag == "Spell_AOE"){ // if player triggers SPELL_aoe collider
		AOE_Damage_On = true; // activate AOE damage
		}
	}
	
	void OnTriggerExit2D(Collider2D col){ // same as above but when triggers exits
		if(col.gameObject.tag == "Spell_AOE"){
		AOE_Damage_On = false; // AOE damage off
		}
	}
	
	void start(){}
	void OnCollisionEnter2D(Collision2D col){ // if player collides something
		
	// Spell hits count only after repeatDamagePeriod; three hits of 34 take 100 to -2.
	if(col.gameObject.tag == "Spell_type1" && Time.time > lastHitTime + repeatDamagePeriod){ // and if object has certain tag
		// healt target needs to have to certain tag
		if(health > 0){ // if healt is not 0 or lower
			TakeDamage(col.transform); // take damage
			lastHitTime = Time.time;
		}	if(health <= 0){ // if healt 0 or lower
		Instantiate(Blood, transform.position, Quaternion.identity); // spawn blood under player
		Destroy(GameObject.FindGameObjectWithTag("Enemy_Wizard")); // destroy ennemy
		}
	}
	}
	void TakeDamage (Transform enemy){
		health -= damageAmount; // reduce damamge amount.
		UpdateHealthBar();
	}
	public void UpdateHealthBar () { // healthbar update
		// Lerp factor is 1 - health/100: 100 gives green, 50 halfway, 0 red.
		healthBar_Enemy_Wizard.material.color = Color.Lerp(Color.green, Color.red, 1 - health * 0.01f);
		// Width scales with health: 50 health halves the stored width.
		healthBar_Enemy_Wizard.transform.localScale = new Vector3(healthScale.x * health * 0.01f, 1, 1);
	}
}
