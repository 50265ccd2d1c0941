/*
 * Checks the player in Chapter1 by holding keys for counted frames and reading position, facing,
 * the crosshair, mana, health, respawn and the spell label. At 60 frames a second, 30 frames are
 * half a second.
 */
using UnityEngine;
using Xunit;

public class PlayerTests {
    [Fact]
    public void WalksFlipsJumpsAndStandsWhileCasting() {
        Game.Load("Chapter1");
        // Half a second of D moves 5 units, which is 10 a second; A walks back to 0 and turns the
        // player left.
        Game.Press(30, KeyCode.D);
        Assert.Equal(5, Game.At("Player").x, 0.2f);
        Game.Press(30, KeyCode.A);
        Assert.Equal(0, Game.At("Player").x, 0.2f);
        Assert.False(Game.Get<PlayerControllerScript>("Player").facingRight);
        Assert.False(PlayerControllerScript.facingRight2);
        Assert.Equal(-1, Game.Find("Player").transform.localScale.x);
        // The jump passes 1.5 within 10 frames and is back at 0.5, the height Place uses, within
        // 60 more.
        Game.Press(10, KeyCode.Space);
        Assert.True(Game.At("Player").y > 1.5f);
        Game.Wait(60);
        Assert.Equal(0.5f, Game.At("Player").y, 0.01f);
        float x = Game.At("Player").x;
        Game.Press(1, KeyCode.Mouse0);
        Game.Press(20, KeyCode.D);
        Assert.Equal(x, Game.At("Player").x);
    }

    [Fact]
    public void NoJumpInTheAir() {
        Game.Load("Chapter1");
        var body = Game.Get<Rigidbody2D>("Player");
        Game.Wait(5);
        Game.Press(10, KeyCode.Space);
        Game.Wait(10);
        float rising = body.velocity.y;
        Game.Press(5, KeyCode.Space);
        Assert.True(body.velocity.y < rising);
    }

    [Fact]
    public void ArrowsSwingCrosshairAroundPlayer() {
        Game.Load("Chapter1");
        // The crosshair turns 60 degrees a second at radius 2: 90 frames reach straight up, extra
        // frames stay at 90, and 60 frames down leave 30.
        Game.Press(90, KeyCode.UpArrow);
        Vector3 player = Game.At("Player"), aim = Game.At("Crosshair");
        Assert.Equal(player.x, aim.x, 0.01f);
        Assert.Equal(player.y + 2, aim.y, 0.01f);
        Game.Press(30, KeyCode.UpArrow);
        Assert.Equal(90, Game.Get<Aim>("Crosshair").angle);
        Game.Press(60, KeyCode.DownArrow);
        Assert.Equal(30, Game.Get<Aim>("Crosshair").angle);

        Game.Load("Chapter1");
        // Facing left mirrors 30 degrees: x is -2 cos 30 = -1.73 and y is 2 sin 30 = 1 from the
        // player.
        Game.Press(5, KeyCode.A);
        Game.Press(30, KeyCode.UpArrow);
        player = Game.At("Player");
        aim = Game.At("Crosshair");
        Assert.Equal(player.x - 1.73f, aim.x, 0.01f);
        Assert.Equal(player.y + 1, aim.y, 0.01f);
    }

    [Fact]
    public void CastsChosenSpellAfterWindUp() {
        Game.Load("Chapter1");
        var mana = Game.Get<Manasystem>("Player");
        // The circle shows through a wind-up: the fireball appears after frame 21 and by frame 31
        // after the click, leaving mana between 90 and 91 and the bar at mana / 100.
        Game.Press(1, KeyCode.Mouse0);
        Game.Wait(20);
        Assert.True(Game.Get<Renderer>("MagicCircle").enabled);
        Assert.Null(Game.Find("Fireball(Clone)"));
        Game.Wait(10);
        Assert.True(Game.Get<Rigidbody2D>("Fireball(Clone)").velocity.x > 0);
        Assert.InRange(mana.Mana, 90, 91);
        Assert.Equal(mana.Mana * 0.01f, Game.Find("ManaBar").transform.localScale.x, 0.001f);
        Game.Wait(60);
        Assert.False(Game.Get<Renderer>("MagicCircle").enabled);
        // Scrolling down shows AOE, which costs 38 to 40 mana; its clone is still there 321 frames
        // after the click but gone by 331.
        Engine.scroll = -1;
        Game.Wait(1);
        Assert.Contains("AOE", Engine.labels);
        float before = mana.Mana;
        Game.Press(1, KeyCode.Mouse0);
        Game.Wait(30);
        Assert.NotNull(Game.Find("AOE(Clone)"));
        Assert.InRange(mana.Mana, before - 40, before - 38);
        Game.Wait(290);
        Assert.NotNull(Game.Find("AOE(Clone)"));
        Game.Wait(10);
        Assert.Null(Game.Find("AOE(Clone)"));
    }

    [Fact]
    public void WheelWrapsAndLowManaCastsNothing() {
        Game.Load("Chapter1");
        // Scrolling up from Fireball wraps to the last spell, Spell5. With 8 mana no fireball
        // comes, yet mana still refills.
        Engine.scroll = 1;
        Game.Wait(1);
        Assert.Contains("Spell5", Engine.labels);
        Engine.scroll = -1;
        Game.Wait(1);
        Assert.Contains("Fireball", Engine.labels);
        var mana = Game.Get<Manasystem>("Player");
        mana.Mana = 8;
        Game.Press(1, KeyCode.Mouse0);
        Game.Wait(30);
        Assert.Null(Game.Find("Fireball(Clone)"));
        Assert.True(mana.Mana > 8);
    }

    [Fact]
    public void SpellsAndTrapsHurtAndDeathRespawns() {
        Game.Load("Chapter1");
        var health = Game.Get<PlayerHealth>("Player");
        // At 36 an enemy spell takes 20; at 29 the player dies and comes back at (0, 0.5) with
        // full health, leaving blood behind.
        Game.Place(36);
        Assert.True(Game.Until(() => health.health < 100, 600));
        Assert.Equal(80, health.health);
        Assert.Equal(0.8f, Game.Find("HealthBar").transform.localScale.x, 0.001f);
        Game.Place(29);
        Game.Wait(2);
        Assert.Equal(100, health.health);
        Assert.Equal(1, Game.Find("HealthBar").transform.localScale.x, 0.001f);
        Assert.Equal(new Vector3(0, 0.5f), Game.At("Player"));
        Assert.NotNull(Game.Find("Blood(Clone)"));
    }

    [Fact]
    public void CloseHitsCountOnceAndCheckpointMovesRespawn() {
        Game.Load("Chapter1");
        var health = Game.Get<PlayerHealth>("Player");
        var spell = Game.Get<EnemyWizardSpellSystem>("EnemyWizard").spell1;
        // Two spells 5 frames apart cost 20 together, and one 15 frames after the second costs
        // another 20.
        Game.Wait(15);
        Object.Instantiate(spell, Game.At("Player"), Quaternion.identity);
        Game.Wait(5);
        Object.Instantiate(spell, Game.At("Player"), Quaternion.identity);
        Game.Wait(5);
        Assert.Equal(80, health.health);
        Game.Wait(10);
        Object.Instantiate(spell, Game.At("Player"), Quaternion.identity);
        Game.Wait(3);
        Assert.Equal(60, health.health);

        // Passing 25 makes death at 29 return the player there; touching the copied checkpoint at
        // 35 then moves Respawn to 35.
        Object.Instantiate(Game.Find("CheckPoint"), new Vector3(35, 0.5f), Quaternion.identity);
        Game.Place(25);
        Game.Wait(2);
        Game.Place(29);
        Game.Wait(2);
        Assert.Equal(100, health.health);
        Assert.Equal(25, Game.At("Player").x, 0.01f);
        Game.Place(35);
        Game.Wait(2);
        Game.Place(25);
        Game.Wait(2);
        Assert.Equal(35, Game.At("Respawn").x);
    }
}
