/*
 * On start, gives its rigidbody a single rightward push with a force of 30.
 */
using UnityEngine;


public class ParticleFireball : MonoBehaviour {


    void Start() {
        
        rigidbody2D.AddForce(new Vector2(30, 0));
    }

	void Update () {
	}

}
