/*
 * Each frame, places this object at the Player-tagged transform's position plus the inspector
 * offset.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {
    public Vector3 offset;
    private Transform player;

    void Awake() {
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void Update() {
        gameObject.transform.position = player.position + offset;
    }
}
