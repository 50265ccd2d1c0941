using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Patrols until the player is within 15 units on x and 1 on y, then stops, faces the player and
/// sets castSpell.
/// </summary>
public class EnemyWizardController : MonoBehaviour {
	
//*************************** All of these variables are set in the editor ****************
	private float move = 1f; // Start moving right
	public float maxSpeed = 7; // Starting speed
	/// <summary>
	/// Static fields are shared by every instance and read by the spell scripts through the class
	/// name; Start resets them on each spawn.
	/// </summary>
	public static bool facingRight = true; // Checks wich way player is betwen xscale -1f to 1f
	public static bool castSpell; // Used to equel both projecile spell and magic circle (which spawns below enemy)
	public static bool CastDirectionIsRight = true; // Indicates whitch way spell is fired
	private bool onWall = false; // is enemy touching wall
	private float distangeToPlayerX; // distange to player in X-achis
	private float distangeToPlayerY; // distange to player in Y-achis
	private float agroDistange = 15f; // distange where enemy starts tracking player
	private float agroDistangeY = 1f; // same as acrodistange but insted of X- achis (left and right) it is Y- achis (up and down)
	public Transform wallCheck; // a object where overlapcircle is created 
	private float wallRadius = 0.2f; // Create a circle with this radius among wall check position
	public LayerMask WhatIsWall; // What things does this circle check
	private Animator anim; // connect animator to script
	private Transform player; // search player with transform
	private bool cooldown; // cooldown after casting spell (used to limit when spell is cast)
//********************************************** UNTIL HERE ********************************************
  	
  	void Awake () { // Before SCRIPT is started
  		anim = GetComponent <Animator>(); // search animator on this object
  		player = GameObject.FindGameObjectWithTag("Player").transform; // Search player from whole scene 
  	}
  	
	void Start () { // publish start values
		facingRight = true;
		castSpell = false;
		onWall = false;
		CastDirectionIsRight = true;
		cooldown = false;
	}
	
	void FixedUpdate () {
		
		distangeToPlayerX = player.position.x - transform.position.x; // distange to player in X-achis
		distangeToPlayerY = player.position.y - transform.position.y; // distange to player in Y-achis
		anim.SetFloat("distpx", distangeToPlayerX); // animator needs to know those floats to fire spell when player is in correct reach 
		anim.SetFloat("distpy", distangeToPlayerY);
		
		// Same as |dx| > 15 or |dy| > 1. Example: dx = -16 patrols; dx = 10 with dy = 0.5 stops
		// and casts.
		if(distangeToPlayerX > 0 && distangeToPlayerX > agroDistange ||  distangeToPlayerX < 0 && distangeToPlayerX < -agroDistange
			|| distangeToPlayerY > 0 && distangeToPlayerY > agroDistangeY || distangeToPlayerY < 0 && distangeToPlayerY < -agroDistangeY){
			// if played is not close enough just don't cast spells
			// agro distance is how close player must be so that
			// enemy triggers tracking and casting spells
			castSpell = false;
			// Checked only while patrolling; a wall touch flips before velocity is set, so the
			// enemy heads away from the wall in the same step.
			onWall = Physics2D.OverlapCircle(wallCheck.position, wallRadius, WhatIsWall); // creates a overlapcircle at wallcheck object
			// if it touches anything with layer


			if(onWall){ //if movement is impossible flip
				Flip();
			}
			// If player is not in cast range, start moving towards player
			// if player is in X-achis front of enemy move towards player
			//if player is behind enemy in X-achis move towards player
			GetComponent<Rigidbody2D>().velocity = new Vector2 (move * maxSpeed, GetComponent<Rigidbody2D>().velocity.y);
			// parameters to equal movespeed Animator
			anim.SetFloat("speed", Mathf.Abs(move)); 
		}else{
			// if player is is x-achis and y-achis is close enough,
			StartCoroutine(CoolDown()); // start cooldown for not casting spells instantly
			// stop moving to cast spells
			// check if player is right or left from enemy
			// flip accordingly
			// so fires into the correct direction
			if(distangeToPlayerX < 0 && facingRight){ // if player is front of enemy
				// A dx of exactly 0 flips neither way.
				Flip();
			}
			if(distangeToPlayerX > 0 && !facingRight){ // if enemy is front of player
				Flip();
			}
			
			// y velocity is kept so gravity still acts while standing to cast.
			GetComponent<Rigidbody2D>().velocity = new Vector2 ( 0, GetComponent<Rigidbody2D>().velocity.y);
			// stop moving
			anim.SetFloat("speed", 0f);
			castSpell = true;
			// indicate that player is in cat range
		}
	}
	IEnumerator CoolDown() {
		cooldown = true;
		yield return new WaitForSeconds(2.2f);
		cooldown = false;
		
    }
    void Flip (){
		// change enemy wizard direction
		move = move * -1;
		// move, both flags and the x scale must change together, or walking, sprite and spell
		// direction disagree.
		CastDirectionIsRight = !CastDirectionIsRight;
		facingRight = !facingRight;
		Vector3 temp = transform.localScale;
		temp.x *= -1;
		transform.localScale = temp;

	}
}
