/*
 * Moves a crosshair object around the player on a circle of radius offset while the up or down
 * arrow is held. Update turns the arrow presses into held flags. While a key is held, it steps
 * angle by sens each frame within -90 to 90 and calls MoveXhair. MoveXhair turns the angle into an
 * x/y offset from the player and mirrors x when the player controller reports facing left.
 */
using UnityEngine;

public class Aim : MonoBehaviour {
    public float sens = 1;
    private float crosshairposX;
    private float crosshairposY;
    public float angle;
    private float beta;
    private float z;
    private float offset = 2f;
    private float angleMax = 90;
    private float angleMin = -90;
    public float x = 4;
    public float y;
    private float angleRAD;
    private float betaRAD;
    private float pi = 3.1415927f;
    bool aimupkeydown;
    bool aimdownkeydown;

    PlayerControllerScript playerCtrl;
    Transform crosshair;
    Transform player;

    void Awake() {
        crosshair = GameObject.FindGameObjectWithTag("crosshair").transform;
        player = GameObject.FindGameObjectWithTag("Player").transform;
        playerCtrl = transform.root.GetComponent<PlayerControllerScript>();
    }

    void Start () {
        z = transform.position.z;
    }

    void FixedUpdate() {

    }


	void Update () {
        if (Input.GetKeyDown(KeyCode.UpArrow)) {
            aimupkeydown = true;
        }
        if (Input.GetKeyUp(KeyCode.UpArrow)) {
            aimupkeydown = false;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow)) {
            aimdownkeydown = true;
        }
        if (Input.GetKeyUp(KeyCode.DownArrow)) {
            aimdownkeydown = false;
        }

        
        if (aimupkeydown == true && angle < angleMax) {
            angle += sens;
            // beta feeds the x term; in both branches sin(beta) equals cos(angle), because
            // sin(90-a) and sin(90+a) both equal cos(a).
            beta = 90 - angle;
            MoveXhair();
        }
        if (aimdownkeydown == true && angle > angleMin) {
            angle -= sens;
            beta = 90 + angle;
            MoveXhair();
        }
	}

    void MoveXhair () {
        // The axis angles are set directly, because there one of the sines in the general formula
        // is zero and would be divided by.
        if (angle == 0) {
            x = offset;
            y = 0;
        }
        else if (angle == 90) {
            x = 0;
            y = offset;
        }
        else if (angle == -90) {
            x = 0;
            y = -offset;
        }
        else {
            // Converts degrees to radians. The Pow(...,-1) forms reduce to x = offset·sin(beta)
            // and y = offset·sin(angle); at angle 30 with offset 2 this gives x ≈ 1.73 and y = 1.
            angleRAD = angle / (180f / pi);
            betaRAD = beta / (180f / pi);
            x = Mathf.Pow(Mathf.Pow(offset, -1) / Mathf.Sin(betaRAD), -1);
            y = Mathf.Pow(Mathf.Pow(offset, -1) / Mathf.Sin(angleRAD), -1);
        }
        if (playerCtrl.facingRight == true) {
            transform.position = new Vector2(player.position.x + x, player.position.y + y);
        }
        else {
            transform.position = new Vector2(player.position.x - x, player.position.y + y);
        }
    }
}
