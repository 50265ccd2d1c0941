/*
 * Projectile that, on its first Update, pushes itself left or right with a force of 300 by the
 * static CastDirection, mirroring its sprite when going left. It destroys itself 0.03 s after its
 * first collision.
 */
using UnityEngine;
using System.Collections;

public class SpellType1 : SpellSystem {
    bool forceused;
    bool flipOnce;
    float SpellTravelSpeed = 300;
    void Start() {

    }

    void Update() {
        // forceused limits the push to one frame, so later changes to CastDirection do not steer a
        // spell already in flight.
        if (forceused == false) {
            if (CastDirection == "Left") {
                if (flipOnce == false) {
                    Flip();
                    flipOnce = true;
                }
                rigidbody2D.AddForce(new Vector2(-SpellTravelSpeed, 0));
            }
            if (CastDirection == "Right") {
                rigidbody2D.AddForce(new Vector2(SpellTravelSpeed, 0));
            }
            forceused = true;
        }

    }

    private void Flip() {
        Vector3 scale = transform.localScale;
        scale.x *= -1;
        transform.localScale = scale;
    }

    void OnCollisionEnter2D(Collision2D col) {
        StartCoroutine(DestroySpell());
    }

    IEnumerator DestroySpell() {
        yield return new WaitForSeconds(.03f);
        Destroy(gameObject);
    }

}
