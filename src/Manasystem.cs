/*
 * Holds the player's mana, adds regeneration each physics step and scales the ManaBar sprite's
 * width to match. SpellSystem reads Mana and calls SpellCasted to take off costs.
 */
using UnityEngine;

public class Manasystem : MonoBehaviour {

    private SpriteRenderer manaBar;
    private Vector3 manaScale;
    private float MaxMana = 100f;
    public float Mana = 100f;
    private float regeneration = 0.07f;
    public float lowCostSpell = 10f;
    public float midCostSpell = 20f;
    public float highCostSpell = 40f;

	void Awake () {
        manaBar = GameObject.Find("ManaBar").GetComponent<SpriteRenderer>();
        manaScale = manaBar.transform.localScale;
	}

    void FixedUpdate() {
        // Mana is added only below 99.93, so it never passes 100.
        if (Mana < MaxMana-regeneration) {
            Mana += regeneration;
            UpdateManaBar();
        }

    }

    public void SpellCasted(string cost) {
        // A cost string that matches none of these takes nothing off but still refreshes the bar.
        if (cost == "low") {
            Mana -= lowCostSpell;
        }
        if (cost == "mid") {
            Mana -= midCostSpell;
        }
        if (cost == "high") {
            Mana -= highCostSpell;
        }
        UpdateManaBar();
    }

    public void UpdateManaBar() {
        // Bar width is the original x scale times Mana/100; for example, 40 mana gives 0.4 of full
        // width.
        manaBar.transform.localScale = new Vector3(manaScale.x*Mana*0.01f, 1f, 1f);
    }
}
