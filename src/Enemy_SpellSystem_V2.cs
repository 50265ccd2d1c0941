using UnityEngine;

public class Enemy_SpellSystem_V2 : MonoBehaviour {
	private Enemy_AI_V2 ai; 
	public Rigidbody2D spell_left; // Right fire spell
	public Rigidbody2D spell_right; // Left fire spell
	public Transform circle_left; // Left is faster version than right fire spell ( left spell have separate spell prefob and circle effect to match)
	public Transform circle_right; // Right is slower version than left fire spell ( right spell have separate spell prefob and magic circle effect to match)
	
	
	public Transform castpoint; // Right and left spell uses same spawnpoint
	public Transform castpoint_circle; // spell circles uses same spawnpoint

	private int[] totalSec = new int[3]; // Here i make an arrat that has counts secs, my idea is that enemy must be close enough
	// to player and that enemy has used 3 secs to find player, then he disables the spell casting all togethear, theough
	// he is alive but he cant spell cast eny more or until player goes into area and set trigger and it resets with OnTriggerExit
	private bool jumptimerON = false; // timer for enchancing randomess between casting spells
	private float timer = 3f; // Used to fire spell based on counter (so enemy casts with decent time period)
	private int secs2Wait = 3; // Used to max amount of times enemy can try casting spells

	void Start () {
		// Needs Enemy_AI_V2 on the root of this hierarchy; otherwise ai stays null and Update
		// throws.
		ai = transform.root.GetComponent <Enemy_AI_V2>(); // search for a REF component that is in parentobject set at unity editor (found enemy_AI_v2)
	}
	
	void Update () {
		// Casting continues while totalSec[2] stays below secs2Wait (3). Each cycle counts down 3
		// scaled seconds, so a wizard in range fires once every 3 s, three times at most.
		if(totalSec[2] < secs2Wait){ // Total sec array 2 defines tithe value (it counts until limit) 
			//that is the number we check if limit (secs2Wait) is lower than totalSec[2], if thats the case, 
			// enemy can cats spell
			
			if(timer > 0){ //if timer is not 0, then we check the timer by bypassing the delta time (how mutch player moves 1sec in game)
			//Till 0 and then when timer isnt over we go into another part of the if statemtn and true that enemy can cast spells
				timer -= Time.deltaTime;
			}else if(timer <= 0){
				
			// Out of range the cycle still ends and the timer restarts, so a player who enters
			// range waits up to 3 s.
			if(ai.inRange == true){ // next check is that is player is close enough to cast spell
			// just look at Enemy_AI_V2 script at the end comment InRange, we check that value from that script 
			//( it is bool ">boolean" the value is true that enemy is close to player) 
				if(ai.facingRight == false){ // Enemy wizard is near to player, and need to know if enemy is left or right from player
					// facingRight false means the wizard faces left, toward a player on that side.
					CastSpell("left"); // if enemy is in right hand side of player cast LefT spell
				}
				if(ai.facingRight == true){
					CastSpell("right"); // if enemy is in left hand side of player cast right spell
				}
			}
			// Counts completed 3-second cycles, whether or not a spell was cast.
			totalSec[2]++; // Our array value 2 it literarely counts till to 3 it has 3 numbers 0 1 2
			timer = 3; // by defaul array counts numbers so "0 = preset, 1 = amout of summons, 2 = total sec" so
			// totalSec[2] is secs
			}
		}
	}
	void CastSpell(string direction){ // Cast spell script, it needs direction ( left or right ) in order to know
	//which spell to cast, so one uses left spell circle effect and other right spell circle effect + two diferen spell prefabs
		if(direction == "left"){ // if casting to left
			// Circle and spell are spawned together, each from its own cast point.
			Instantiate(circle_left, castpoint_circle.position, Quaternion.identity); // make magic circle effec to left
			Instantiate(spell_left, castpoint.position, Quaternion.identity); // and spawn spell prefab whitch is set to left spell prefab
		}
		if(direction == "right"){ // if casting to right 
			Instantiate(circle_right, castpoint_circle.position, Quaternion.identity); // spawn magic circle effect for right spell
			Instantiate(spell_right, castpoint.position, Quaternion.identity); // spawn on clone spell prefabs
		}
	}
}
