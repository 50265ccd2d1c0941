/*
 * Eases the camera so the target sits at the viewport centre. It measures the world offset from
 * the view centre to the target at the target's depth, then SmoothDamps toward the shifted
 * position over about dampTime.
 */
using UnityEngine;

public class SmoothCamera2D : MonoBehaviour {

    public Transform target;
    public float dampTime = 1f;
    private Vector3 velocity = Vector3.zero;


    void Update() {
        if (target) {
            Vector3 point = camera.WorldToViewportPoint(target.position);
            Vector3 delta = target.position - camera.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, point.z));
            Vector3 destination = transform.position + delta;
            transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
            
        }
    }
}
