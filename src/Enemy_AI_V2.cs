using UnityEngine;

/// <summary>
/// Same patrol and face-to-cast logic as EnemyWizardController, but health is kept per instance in
/// hitpoints.
/// </summary>
public class Enemy_AI_V2 : MonoBehaviour {
//*************************** All of these variables are set in the editor ****************
    
	private float move = 1f; // Start moving right
	public float maxSpeed = 7; // enchane start speed
	/// <summary>
	/// facingRight and inRange are per instance and read by Enemy_SpellSystem_V2; castSpell and
	/// CastDirectionIsRight are static and shared.
	/// </summary>
	public bool facingRight = true; // player / enemy rotation betwen -1f to 1f
	public static bool castSpell;
	public static bool CastDirectionIsRight = true; // Indicates whitch way spell is fired
	public bool inRange; // knows if player is close enough to cast spell
	private bool onWall = false;
	
	private float distangeToPlayerX; // distance to player in X-Achis
	private float distangeToPlayerY; // distance to player in Y-achis
	private float agroDistange = 15f; // distance when to start chaise player
	private float agroDistangeY = 1f; // distance when to start chaise player in Y max distance
	public Transform wallCheck; // this object is used to chec if enemy has hit wall
	private float wallRadius = 0.2f; // overlap radius
	public LayerMask WhatIsWall; // layer specification that overlap checks
	
	public float hitpoints = 100; // enemy healt bar
	public Transform Blood; // Blood prefob under enemy
	public float damageAmount = 34; // How much melee attack takes and one hit
	public float damageAmount_AOE = 2; // How much fire damage takes on one hit
	public float repeatDamagePeriod = 0.2f; // When the melee damage is instable 0.2 secs
	public float repeatDamagePeriod_AOE = 0.02f; // 0.2 secs for until aoe attack is done
	
	private Animator anim;
	private Transform player;
	private float lastHitTime; // last time when enemy has take damage
	private bool AOE_Damage_On = false; // aoe damage is on
	
//*************************************************** UNTIL HERE *********************

	void Awake () {
   		anim = GetComponent <Animator>();
   		player = GameObject.FindGameObjectWithTag("Player").transform;
  	}
  	
	void Start () {
		facingRight = true;
		castSpell = false;
		onWall = false;
		CastDirectionIsRight = true;
	}
	
	void FixedUpdate () {
		
		distangeToPlayerX = player.position.x - transform.position.x;
		distangeToPlayerY = player.position.y - transform.position.y;
		anim.SetFloat("distpx", distangeToPlayerX); // set parameters for animator "we know where player from enemy"
		anim.SetFloat("distpy", distangeToPlayerY);// set parameters for animator
		
		// If player is not in cat range calm  enemy go to idle pose
		// but if player comes closer than distance ( palyerX distance should be same as aggro range) enemy approaches player
		
		if(distangeToPlayerX > 0 && distangeToPlayerX > agroDistange ||  distangeToPlayerX < 0 && distangeToPlayerX < -agroDistange
			|| distangeToPlayerY > 0 && distangeToPlayerY > agroDistangeY || distangeToPlayerY < 0 && distangeToPlayerY < -agroDistangeY){
			
			// Reached when |dx| > 15 or |dy| > 1; for example dx = 14 with dy = 2 still patrols.
			castSpell = false; // set caspell false so enemy doesnt cast spells
			// Checked only while patrolling; a wall touch flips before velocity is set, so the
			// enemy turns in the same step.
			onWall = Physics2D.OverlapCircle(wallCheck.position, wallRadius, WhatIsWall); // check for wall collisions


			if(onWall){ // if enemy hits wall
				Flip();
			}
			
			GetComponent<Rigidbody2D>().velocity = new Vector2 (move * maxSpeed, GetComponent<Rigidbody2D>().velocity.y);
			anim.SetFloat("speed", Mathf.Abs(move));
			inRange = false; // player is to far away that enemy casts spells
		}else{
			// enemy casts spells at distance
			//the cast spell range at X-achis is the same as agg0 range distance
			// enemy needs to face player to cat teh spell into right direction
			
			if(distangeToPlayerX < 0 && facingRight){
				// A dx of exactly 0 leaves the facing as it is.
				Flip();
			}
			if(distangeToPlayerX > 0 && !facingRight){
				Flip();
			}
			
			// y velocity is kept so gravity still acts while casting.
			GetComponent<Rigidbody2D>().velocity = new Vector2 ( 0, GetComponent<Rigidbody2D>().velocity.y);
			anim.SetFloat("speed", 0f);
			inRange = true;
		}
		
		
		// Runs after either branch, with at most one tick per physics step; 50 ticks of 2 empty
		// 100 hitpoints.
		if(AOE_Damage_On == true){ // damage recieved from fire inside THE FIRE RING (stupid feature i know but it is like LOL)
			
			if(Time.time > lastHitTime + repeatDamagePeriod_AOE){
				hitpoints -= damageAmount_AOE; // because player thinks that standing in fire for couple of secs
				// lastHitTime is shared with spell hits, so fire also delays the next spell hit.
				lastHitTime = Time.time;		// is dumb and player moves a lot all the time
			}
			if(hitpoints <= 0){ // if this damage is more than hitpoints destroy enemy
				AOE_Damage_On = false;
				Instantiate(Blood, transform.position, Quaternion.identity);
				Destroy(gameObject);
			}
		}
	}
	void Flip (){ // enemy change direction
		move = move * -1;
		// move, both flags and scale must change together, or walking, sprite and casting
		// direction disagree.
		CastDirectionIsRight = !CastDirectionIsRight;
		facingRight = !facingRight;
		Vector3 temp = transform.localScale;
		temp.x *= -1;
		transform.localScale = temp;

	}
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag == "Spell_AOE"){ // if player is detected inside FIRE RING
		AOE_Damage_On = true; // Activates AOE attack
		}
	}
	
	void OnTriggerExit2D(Collider2D col){
		if(col.gameObject.tag == "Spell_AOE"){ // if player exists FIRE RING
		AOE_Damage_On = false;
		}
	}
	void OnCollisionEnter2D(Collision2D col){ // When player collides with something
				
	// Three spell hits of 34 take 100 to -2; the death check runs in the same call.
	if(col.gameObject.tag == "Spell_type1" && Time.time > lastHitTime + repeatDamagePeriod){ // here goes couple of checks:
		// first off what it hits			// that if damage is not done couple of secs before
		if(hitpoints > 0){ // if hitpoints are more than 0 do damage
			hitpoints -= damageAmount;
			lastHitTime = Time.time;
		}	if(hitpoints <= 0){ // if hitpoints are 0 or less destroy enemy
		Instantiate(Blood, transform.position, Quaternion.identity);
		Destroy(gameObject);
		}
	}
	}
}
