/*
 * Drives the player. FixedUpdate checks ground and wall contact with small circle overlaps, passes
 * them to the Animator, applies jump force and horizontal velocity, and flips the sprite toward
 * the movement. Update records key presses. Space sets jumpOn only when the last physics step
 * found ground, and TimerUpdate ends the upward force after 0.16 s of holding. Horizontal control
 * is skipped while the root's SpellSystem reports a cast in progress. Flip toggles both the
 * instance facing flag and a static one that spells read.
 */
using UnityEngine;

public class PlayerControllerScript : MonoBehaviour {

    public float maxSpeed = 10f;
    public float maxFallSpeed = 10f;
    /// <summary>
    /// Static facing flag shared by every instance; SpellSystem and AOE read it.
    /// </summary>
    public static bool facingRight2 = true;
    public bool facingRight = true;
    bool jumptimerON = false;
    float move;
    float timer = 0.16f;
    int secs2Wait = 3;
    int[] totalSec = new int[3];

    private bool jumpOn = false;
    private bool onGround;
    const float groundRadius = 0.2f;
    public Transform groundCheck;
    public LayerMask WhatIsGround;
    private bool touchingWall;
    const float wallRadius = 0.2f;
    public Transform wallCheck;
    public LayerMask WhatIsWall;
    bool jumpAvailable = false;
    bool playerMovesLeft;
    bool playerMovesRight;
    public float jumpForce = 1500f;
    private Animator anim;
    public Transform respawn;
    SpellSystem spellsys;

    void Awake() {
        anim = GetComponent<Animator>();
        spellsys = transform.root.GetComponent<SpellSystem>();
        // Turns off collisions between layers 17 and 18 for the whole physics world.
        Physics2D.IgnoreLayerCollision(17, 18);
    }
    void Start() {

    }

	void FixedUpdate () {
        onGround = Physics2D.OverlapCircle(groundCheck.position, groundRadius, WhatIsGround);
        anim.SetBool("Ground", onGround);
        touchingWall = Physics2D.OverlapCircle(wallCheck.position, wallRadius, WhatIsWall);
        anim.SetBool("Wall", touchingWall);
        anim.SetFloat("VSpeed", rigidbody2D.velocity.y);
        //JUMPPING
        if (jumpOn == true) {
            // Force is added on every physics step while jumpOn holds, so a longer Space hold, up
            // to the timer limit, gives a higher jump.
            rigidbody2D.AddForce(new Vector2(0, jumpForce));
        }
        if (onGround == true) {
            anim.SetBool("jumpAvailable", true);
            jumpAvailable = true;
        }
        else {
            anim.SetBool("jumpAvailable", false);
            jumpAvailable = false;
        }

        // MOVING
        if (spellsys.castingActive == false) {
            // When airborne against a wall, horizontal input is ignored and x velocity is set to
            // zero.
            if (!onGround && touchingWall) {
                move = 0;
            }
            else {
                move = Input.GetAxis("Horizontal");
            }
            rigidbody2D.velocity = new Vector2(move * maxSpeed, rigidbody2D.velocity.y);
        }
        // During a cast, move keeps its last value, so the speed parameter and facing still use
        // the input from before the cast.
        anim.SetFloat("speed", Mathf.Abs(move));
        if (move > 0 && !facingRight)
            Flip();
        else if (move < 0 && facingRight)
            Flip();
	}

    void Update() {
        if (jumptimerON) {
            TimerUpdate();
        }
        if (Input.GetKeyDown(KeyCode.A)) {
            anim.SetBool("playerMovesLeft", true);
            playerMovesLeft = true;
        }
        if (Input.GetKeyUp(KeyCode.A)) {
            anim.SetBool("playerMovesLeft", false);
            playerMovesLeft = false;
        }
        if (Input.GetKeyDown(KeyCode.D)) {
            anim.SetBool("playerMovesRight", true);
            playerMovesRight = true;
        }
        if (Input.GetKeyUp(KeyCode.D)) {
            anim.SetBool("playerMovesRight", false);
            playerMovesRight = false;
        }
        // jumpAvailable comes from the last physics step, so a jump can start only when grounded.
        if (Input.GetKeyDown(KeyCode.Space) && jumpAvailable) {
            jumpOn = true;
            jumptimerON = true;
        }
        if (Input.GetKeyUp(KeyCode.Space)) {
            jumpOn = false;
            jumptimerON = false;
            timer = 0.16f;
        }
    }

    void TimerUpdate() {
        if (totalSec[0] < secs2Wait) {
            // Counts 0.16 s of frame time down, then stops the jump force and resets the timer;
            // jumptimerON stays true until Space is released.
            if (timer > 0) {
                timer -= Time.deltaTime;
            }
            else if (timer <= 0) {
                jumpOn = false;
                ++totalSec[2];
                timer = 0.16f;
            }
        }
    }
    private void Flip() {
        facingRight = !facingRight;
        facingRight2 = !facingRight2;
        Vector3 scale = transform.localScale;
        scale.x *= -1;
        transform.localScale = scale;
    }
}
