using UnityEngine;

public class CircleFlip : MonoBehaviour { // This scrip is used to flip circle animation according to player, if it isnt it spins weirdly

	void Start () {
		Vector3 temp = transform.localScale;
		// Negates x scale once; running it twice would restore the original facing.
		temp.x *= -1;
		transform.localScale = temp;
	}
}
