/*
 * Checks the enemy wizards of both chapters by placing the player, running counted frames and
 * reading velocities, facing, health, bars and spawned clones. The damage numbers expect a
 * fireball to take 34 health and an AOE hit to take 2.
 */
using UnityEngine;
using Xunit;

public class EnemyTests {
    [Fact]
    public void WizardStopsCastsAndDiesToFireballs() {
        Game.Load("Chapter1");
        var wizard = Game.Find("EnemyWizard");
        // At 47 the wizard is expected to stop, face left (x scale -1), show its circle and send a
        // spell leftward.
        Game.Place(47);
        Assert.True(Game.Until(() => Game.Find("EnemySpell(Clone)") != null, 120));
        Assert.Equal(0, wizard.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(-1, wizard.transform.localScale.x);
        Assert.True(Game.Get<Renderer>("WizardCircle").enabled);
        Game.Wait(2);
        Assert.True(Game.Get<Rigidbody2D>("EnemySpell(Clone)").velocity.x < 0);
        // Scrolling down selects AOE, whose hit takes the wizard from 100 to 98.
        Engine.scroll = -1;
        Game.Press(1, KeyCode.Mouse0);
        Assert.True(Game.Until(() => EnemyWizardHealth.health < 100, 60));
        Assert.Equal(98, EnemyWizardHealth.health);

        Game.Load("Chapter1");
        wizard = Game.Find("EnemyWizard");
        var bar = Game.Find("HealthBar_Enemy_Wizard");
        Game.Place(25);
        Game.Press(1, KeyCode.Mouse0);
        Assert.True(Game.Until(() => EnemyWizardHealth.health < 100, 600));
        // A fireball from 25 leaves 66: the bar shrinks to 0.66, and its colour equals red blended
        // toward green by 0.66, which gives red 0.34 and green 0.66.
        Assert.Equal(66, EnemyWizardHealth.health);
        Assert.Equal(0.66f, bar.transform.localScale.x, 0.001f);
        Assert.Equal(0.34f, bar.renderer.material.color.r, 0.001f);
        Assert.Equal(0.66f, bar.renderer.material.color.g, 0.001f);
        Assert.Equal(wizard.transform.position.x, bar.transform.position.x, 0.2f);
        // Two more fireballs take 66 to 32 and then below zero, which destroys the wizard and its
        // bar and leaves blood.
        Game.Press(1, KeyCode.Mouse0);
        Game.Wait(70);
        Game.Press(1, KeyCode.Mouse0);
        Assert.True(Game.Until(() => wizard == null, 600));
        Assert.True(bar == null);
        Assert.NotNull(Game.Find("Blood(Clone)"));
    }

    [Fact]
    public void WizardPatrolsOutOfRangeAndTurnsAtWalls() {
        Game.Load("Chapter1");
        var wizard = Game.Find("EnemyWizard");
        Game.Wait(30);
        // With the player at the start, the wizard patrols at 7, turns between 58 and 59, comes
        // back at -7 and does not cast.
        Assert.Equal(7, wizard.GetComponent<Rigidbody2D>().velocity.x);
        Assert.True(Game.Until(() => wizard.transform.localScale.x < 0, 300));
        Assert.InRange(wizard.transform.position.x, 58, 59);
        Game.Wait(2);
        Assert.Equal(-7, wizard.GetComponent<Rigidbody2D>().velocity.x);
        Assert.False(EnemyWizardController.castSpell);
    }

    [Fact]
    public void SpawnedEnemyCastsLeftAndDiesToThreeFireballs() {
        Game.Load("Chapter2");
        Game.Place(38);
        Game.Press(15, KeyCode.D);
        var enemy = Game.Get<Enemy_AI_V2>("EnemyV2(Clone)");
        // Walking right from 38 spawns an enemy whose left-facing circle is gone within 20 frames;
        // the next circle comes 3 seconds after the first.
        Assert.True(Game.Until(() => Game.Find("CircleLeft(Clone)") != null, 200));
        float cast = Time.time;
        Game.Wait(2);
        Assert.Equal(-1, Game.Find("CircleLeft(Clone)").transform.localScale.x);
        Assert.True(Game.Get<Rigidbody2D>("SpellLeft(Clone)").velocity.x < 0);
        Game.Wait(18);
        Assert.Null(Game.Find("CircleLeft(Clone)"));
        Assert.True(Game.Until(() => Game.Find("CircleLeft(Clone)") != null, 200));
        Assert.Equal(3, Time.time - cast, 0.05f);

        for (int hits = 1; hits <= 3; hits++) {
            Assert.True(Game.Until(() => Game.Find("SpellLeft(Clone)") == null, 200));
            Game.Press(1, KeyCode.Mouse0);
            // Hit n must bring hitpoints to 100 - 34n or below: 66, then 32, then death on the
            // third.
            Assert.True(Game.Until(() => !enemy || enemy.hitpoints <= 100 - 34 * hits, 150));
            Assert.Equal(hits == 3, enemy == null);
            Game.Until(() => Game.Find("CircleLeft(Clone)") != null, 200);
        }

        Game.Load("Chapter2");
        Game.Place(38);
        Game.Press(15, KeyCode.D);
        int casts = 0;
        // A cast counts only on a frame where the circle appears after being absent, so a circle
        // seen for many frames counts once.
        for (int i = 0; i < 900; i++) {
            bool shown = Game.Find("CircleLeft(Clone)") != null;
            Game.Wait(1);
            if (!shown && Game.Find("CircleLeft(Clone)") != null) casts++;
        }
        Assert.Equal(3, casts);

        // A second enemy, killed by the first one's spells at 45 and by the player's AOE at 43.
        foreach (float x in new[] { 45f, 43f }) {
            Game.Load("Chapter2");
            Game.Place(38);
            Game.Press(15, KeyCode.D);
            var first = Game.Find("EnemyV2(Clone)");
            var second = Object.Instantiate(Game.Get<EnemySpawner>("Spawner").enemy1, new Vector3(x, 0.5f), Quaternion.identity);
            if (x == 43) {
                Engine.scroll = -1;
                Game.Press(1, KeyCode.Mouse0);
            }
            Assert.True(Game.Until(() => second == null, 720));
            Assert.True(first != null);
        }
    }

    [Fact]
    public void SpawnerSpawnsOncePerEntryAndCastsTowardPlayer() {
        // Entering from 62 leftward spawns one enemy, which casts rightward; going to 70 removes
        // it, and coming back to 59 spawns exactly one again.
        Game.Load("Chapter2");
        Game.Place(62);
        Game.Press(15, KeyCode.A);
        Game.Wait(30);
        Assert.Single(Engine.Live(), g => g.tag == "Enemy_Wizard");
        Assert.True(Game.Until(() => Game.Find("CircleRight(Clone)") != null, 200));
        Game.Wait(2);
        Assert.Equal(1, Game.Find("CircleRight(Clone)").transform.localScale.x);
        Assert.True(Game.Get<Rigidbody2D>("SpellRight(Clone)").velocity.x > 0);
        Game.Place(70);
        Game.Wait(2);
        Assert.DoesNotContain(Engine.Live(), g => g.tag == "Enemy_Wizard");
        Game.Place(59);
        Game.Wait(30);
        Assert.Single(Engine.Live(), g => g.tag == "Enemy_Wizard");
    }
}
