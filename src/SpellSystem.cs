/*
 * Lets the player pick one of five spell slots with the mouse wheel and cast with the left button.
 * A cast blocks movement and waits 0.4 s. It then fires the selected slot's prefab from castpoint
 * if Manasystem has enough mana, and starts a cooldown whose first 0.2 s keep castingSpell set.
 * CastDirection and castingSpell are static so that spawned spells and the magic circle can read
 * them.
 */
using UnityEngine;
using System.Collections;

public class SpellSystem : PlayerControllerScript {

    /// <summary>
    /// Set just before a prefab is spawned; SpellType1 reads it on its first Update.
    /// </summary>
    public static string CastDirection = null;
    int SpellNRO = 1;
    int SpellNROMin = 1;
    int SpellNROMax = 5;
    Manasystem manasys;
    Transform player;
    string DisplaySpell;
    public Rigidbody2D spell1;
    public Rigidbody2D spell2;
    public Rigidbody2D spell3;
    public Rigidbody2D spell4;
    public Rigidbody2D spell5;
    public static bool castingSpell;
    public bool castingActive;
    bool cooldownOver = true;
    public Transform castpoint;

    void Awake() {
        manasys = FindObjectOfType<Manasystem>();
    }

    void Start () {
        player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
    void FixedUpdate() {

    }
	void Update () {

        if (Input.GetAxis("Mouse ScrollWheel") < 0) {
            // Scrolling down steps forward and wraps 5 to 1; scrolling up steps back and wraps 1
            // to 5.
            if (SpellNRO == SpellNROMax) {
                SpellNRO = SpellNROMin;
            }
            else {
                SpellNRO += 1;
            }
        }
        if (Input.GetAxis("Mouse ScrollWheel") > 0) {
            if (SpellNRO == SpellNROMin) {
                SpellNRO = SpellNROMax;
            }
            else {
                SpellNRO -= 1;
            }
        }

        // The label that OnGUI draws follows the current slot.
        if (SpellNRO == 1) {
            DisplaySpell = "Fireball";
        }
        if (SpellNRO == 2) {
            DisplaySpell = "AOE";
        }
        if (SpellNRO == 3) {
            DisplaySpell = "Spell3";
        }
        if (SpellNRO == 4) {
            DisplaySpell = "Spell4";
        }
        if (SpellNRO == 5) {
            DisplaySpell = "Spell5";
        }
        // cooldownOver blocks a new cast until Casting and CoolDown have both finished, 1.4 s in
        // total.
        if (Input.GetKeyDown(KeyCode.Mouse0) && cooldownOver) {
            StartCoroutine(Casting());
        }
	}
    IEnumerator Casting() {
        castingActive = true;
        castingSpell = true;
        cooldownOver = false;
        yield return new WaitForSeconds(.4f);
        if (facingRight2 == false) {
            CastDirection = "Left";
        }
        if (facingRight2 == true) {
            CastDirection = "Right";
        }
        // Mana must be strictly above the cost, so with exactly 10 mana a low spell is refused; a
        // refused cast still runs the cooldown.
        if (SpellNRO == 1 && manasys.Mana > manasys.lowCostSpell) {
            Instantiate(spell1, castpoint.position, Quaternion.identity);
            manasys.SpellCasted("low");
        }
        if (SpellNRO == 2 && manasys.Mana > manasys.highCostSpell) {
            Instantiate(spell2, castpoint.position, Quaternion.identity);
            manasys.SpellCasted("high");
        }
        if (SpellNRO == 3) {
        }
        if (SpellNRO == 4) {
        }
        if (SpellNRO == 5) {
        }
        castingActive = false;
        StartCoroutine(CoolDown());
    }

    IEnumerator CoolDown() {
        yield return new WaitForSeconds(.2f);
        castingSpell = false;
        yield return new WaitForSeconds(.8f);
        cooldownOver = true;
    }
    void OnGUI() {
        // The label area starts at the horizontal centre of the screen, two thirds of the way down
        // from the top.
        GUILayout.BeginArea(new Rect(Screen.width / 2, Screen.height / 1.5f, 500, 500));
        GUILayout.Label(DisplaySpell);
        GUILayout.EndArea();
    }
}
