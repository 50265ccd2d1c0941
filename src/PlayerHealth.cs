/*
 * Tracks player health, shows it by scaling the HealthBar sprite, and respawns the player at
 * respawn with 100 health when it reaches zero. Standing in a Spell_AOE trigger drains
 * damageAmount_AOE every repeatDamagePeriod_AOE in FixedUpdate. Hitting a Trap removes 100, and
 * hitting Spell_type1 removes damageAmount, limited by repeatDamagePeriod. Both damage paths share
 * lastHitTime.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour {

    public Transform Blood;
    private SpriteRenderer healthBar;
    public float health = 100;
    public float repeatDamagePeriod = 0.2f;
    public float repeatDamagePeriod_AOE = 0.02f;
    public float damageAmount = 20;
    public float damageAmount_AOE = 0.1f;
    private float lastHitTime;
    private Vector3 healthScale;
    PlayerControllerScript playerControl;
    private Animator anim;
    public Transform respawn;
    private Transform player;
    private bool AOE_Damage_On;
    
    void Awake() {
        playerControl = GetComponent<PlayerControllerScript>();
        healthBar = GameObject.Find("HealthBar").GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
        healthScale = healthBar.transform.localScale;
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }
    void FixedUpdate () {
        if (AOE_Damage_On == true) {
            // This is checked once per physics step, so ticks land no more often than steps run;
            // with the defaults each tick removes 0.1.
            if (Time.time > lastHitTime + repeatDamagePeriod_AOE) {
                health -= damageAmount_AOE;
                lastHitTime = Time.time;
                UpdateHealthBar();
            }
            if (health <= 0) {
                // Clearing the flag on death means the respawned player takes no more AOE damage
                // until entering a trigger again.
                AOE_Damage_On = false;
                Instantiate(Blood, transform.position, Quaternion.identity);
                player.transform.position = new Vector2(respawn.position.x, respawn.position.y);
                health = 100;
                UpdateHealthBar();
            }
        }
    }
    void OnTriggerEnter2D (Collider2D col) {
        if (col.gameObject.tag == "Spell_AOE") {
            AOE_Damage_On = true;
        }
    }

    void OnTriggerExit2D(Collider2D col) {
        if (col.gameObject.tag == "Spell_AOE") {
            AOE_Damage_On = false;
        }
    }

    void OnCollisionEnter2D(Collision2D col) {
        if (col.gameObject.tag == "Trap") {
            // A trap takes the full 100 health and skips the hit cooldown.
            health -= 100;
            UpdateHealthBar();
        }
        if (col.gameObject.tag == "Spell_type1") {
            if (Time.time > lastHitTime + repeatDamagePeriod) {
                TakeDamage(col.transform);
                lastHitTime = Time.time;
            }
        }
        // This runs after every collision of any tag, so it covers both trap and spell deaths.
        if (health <= 0) {
            Instantiate(Blood, transform.position, Quaternion.identity);
            player.transform.position = new Vector2(respawn.position.x, respawn.position.y);
            health = 100;
            UpdateHealthBar();
        }
    }

    void TakeDamage(Transform enemy) {
        health -= damageAmount;
        UpdateHealthBar();
    }

    public void UpdateHealthBar() {
        // Bar width is the original x scale times health/100; for example, 60 health gives 0.6.
        healthBar.transform.localScale = new Vector3(healthScale.x*health*0.01f,1f,1f);
    }
}
