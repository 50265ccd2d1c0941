using UnityEngine;

public class EnemySpawner : MonoBehaviour {

	public Rigidbody2D enemy1; // Enemy prefab
	public Transform spawnpoint; // enemy spawnpoint
	public int enemytype = 1;  // enemy type ( only one in this game )
	bool firstenter = true; // check if player has entered spawn zone
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter2D(Collider2D col){
		// Needs no Enemy_Wizard tagged object to exist, so entering again while one lives spawns
		// nothing.
		if(col.gameObject.tag == "Player" && GameObject.FindGameObjectWithTag("Enemy_Wizard") == null && firstenter == true){// if player enteres spawn area and there isnt enemy and tha player hasnt entered befor
			Debug.Log("Spawning Enemy");
			firstenter = false; // set firstenter to false
			// The clone appears at this trigger's own position.
			Instantiate(enemy1, transform.position, Quaternion.identity); // spawn enemy at transform position
		}
	}
	void OnTriggerExit2D(Collider2D col){
		if(col.gameObject.tag == "Player"){ // if player
			// FindGameObjectWithTag returns one object, so one tagged wizard is removed per exit.
			if(GameObject.FindGameObjectWithTag("Enemy_Wizard") != null){ // n check if its null
				Debug.Log("Destroying Enemy");
				Destroy(GameObject.FindGameObjectWithTag("Enemy_Wizard")); // destroy enemy if alive
			}
			// Re-arms the spawner for the next entry.
			firstenter = true; // reset firsnter to default
		}
	}
}
