/*
 * Pulses the light by moving intensity 0.01 per frame between 1 and 2.7, turning back at either
 * bound.
 */
using UnityEngine;

public class pulselight : MonoBehaviour {
    private float intensity = 2.7f;
    private float changespeed = 0.01f;
    private bool increase;
	void Start () {
	
	}
	
	void Update () {
        // Because intensity starts at 2.7, the first frame picks the decreasing direction.
        if (intensity >= 2.7f) {
            increase = false;
        }
        if (intensity <= 1f) {
            increase = true;
        }
        if(increase == false)
        {
            intensity -= changespeed;
        }
        if (increase == true)
        {
            intensity += changespeed;
        }
        light.intensity = intensity;
	
	}
}
