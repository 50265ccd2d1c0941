/*
 * Builds every scene in code and registers each builder under its level name, so Engine.Load can
 * call it. Each builder creates GameObjects, adds components and fills the scripts' public fields
 * by hand. Small helpers place objects, add box colliders and bodies, and make prefabs. Prefabs
 * are inactive templates that stay out of Engine.Live, so they get no messages until Instantiate
 * makes an active copy. Both chapters come from one layout builder, which differs by chapter only
 * in the unlock number, the exit door target and the enemy setup at its end.
 */
using UnityEngine;

/// <summary>
/// The build settings: one builder a scene, creating the scripts with their inspector fields.
/// </summary>
public static class Scenes {
    /// <summary>
    /// Chapter1 and Chapter2 share one builder; each lambda passes its own n.
    /// </summary>
    public static void Register() {
        Engine.Register("Menu", Menu);
        Engine.Register("Menu_load", MenuLoad);
        Engine.Register("Menu_settings", MenuSettings);
        Engine.Register("Chapter1", () => Chapter(1));
        Engine.Register("Chapter2", () => Chapter(2));
    }

    /// <summary>
    /// x and y are local coordinates. Under a parent they are offsets scaled by the parent's world
    /// scale, so a child at 0.6 under a player at x = 0 sits at world x = 0.6.
    /// </summary>
    static GameObject Obj(string name, float x, float y, GameObject parent = null) {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y);
        return g;
    }

    /// <summary>
    /// w and h are full sizes; the engine halves them and multiplies by world scale for overlap
    /// tests. Triggers get enter, stay and exit messages but never push bodies out.
    /// </summary>
    static void Box(GameObject g, float w, float h, bool trigger = false) {
        var box = g.AddComponent<BoxCollider2D>();
        box.size = new Vector2(w, h);
        box.isTrigger = trigger;
    }

    /// <summary>
    /// A gravity scale of 0 leaves a body moving only by its velocity and added forces, as the
    /// spells and the menu fireball use.
    /// </summary>
    static Rigidbody2D Body(GameObject g, float gravity) {
        var body = g.AddComponent<Rigidbody2D>();
        body.gravityScale = gravity;
        return body;
    }

    /// <summary>
    /// SetActive(false) keeps the template out of Engine.Live, so it gets no Awake, Update or
    /// physics and GameObject.Find skips it.
    /// </summary>
    static GameObject Prefab(string name, string tag = "Untagged", int layer = 0) {
        var g = Obj(name, 0, 0);
        g.tag = tag;
        g.layer = layer;
        g.SetActive(false);
        return g;
    }

    /// <summary>
    /// Every spell prefab gets the Spell_type1 tag, a zero-gravity body and a solid 0.5 by 0.5 box.
    /// The returned Rigidbody2D fills a script field of that type.
    /// </summary>
    static Rigidbody2D Spell<T>(string name, int layer) where T : Component, new() {
        var g = Prefab(name, "Spell_type1", layer);
        var body = Body(g, 0);
        Box(g, 0.5f, 0.5f);
        g.AddComponent<T>();
        return body;
    }

    static GameObject Cam(float x) {
        var g = Obj("Main Camera", x, 0);
        g.tag = "MainCamera";
        // This replaces the position Obj set, adding z = -10. Camera.main finds the camera by the
        // MainCamera tag.
        g.transform.localPosition = new Vector3(x, 0, -10);
        g.AddComponent<Camera>();
        return g;
    }

    /// <summary>
    /// The 3 by 0.8 box is what the engine's pointer test hits to send mouse enter, exit and down
    /// to script T.
    /// </summary>
    static T Button<T>(string name, float x, float y) where T : Component, new() {
        var g = Obj(name, x, y);
        g.AddComponent<SpriteRenderer>();
        Box(g, 3, 0.8f);
        return g.AddComponent<T>();
    }

    static void Menu() {
        var cam = Cam(0);
        cam.AddComponent<fade2black>().blackTexture = new Texture2D(1, 1);
        cam.AddComponent<cinematic>();
        Button<Newgame>("Newgame", 0, 2);
        Button<Loadgame>("Loadgame", 0, 1);
        Button<Settings>("Settings", 0, 0);
        Button<Quitgame>("Quitgame", 0, -1);
        Obj("Chapters", 0, 0).AddComponent<UnlockedChapters>();
        Obj("Cursor", 0, 0).AddComponent<CursorIcon>();
        var fireball = Obj("Fireball", -5, 3);
        Body(fireball, 0);
        fireball.AddComponent<ParticleFireball>();
    }

    static void MenuLoad() {
        Cam(0);
        for (int n = 1; n <= 2; n++) {
            // Chapter n sits at y = 2 - n, so Chapter1 is at 1 and Chapter2 at 0. Its target
            // matches a level name registered above.
            var chapter = Button<LoadChapter>("Chapter" + n, 0, 2 - n);
            chapter.chapternumber = n;
            chapter.target = "Chapter" + n;
        }
        Button<Back>("Back", 0, -2);
    }

    static void MenuSettings() {
        // The settings scene is laid out around x = 25, with its camera and Back button offset to
        // match.
        Cam(25).AddComponent<MoveCamera>();
        Obj("Walker", 25, 0).AddComponent<Player>();
        Button<Back>("Back", 25, -3);
    }

    static void Chapter(int n) {
        var blood = Prefab("Blood");
        blood.AddComponent<Destroy>();
        var black = Prefab("Black");
        black.AddComponent<SpriteRenderer>();
        var prompt = Prefab("Prompt", "quityesno");
        prompt.AddComponent<Matrix>();
        var aoe = Prefab("AOE", "Spell_AOE", 18);
        Box(aoe, 4, 2, true);
        var aoeBody = Body(aoe, 0);
        aoe.AddComponent<AOE>();

        var player = Obj("Player", 0, 0.5f);
        player.tag = "Player";
        // Layer numbers used here: player 17, player spells 18, ground 8, walls 9, enemies 10. The
        // masks 1 << 8 and 1 << 9 select the ground and wall layers.
        player.layer = 17;
        Box(player, 1, 2);
        // Mass 10 only divides forces added with AddForce; gravity scale 5 is applied regardless
        // of mass.
        Body(player, 5).mass = 10;
        player.AddComponent<Animator>();
        // One Respawn transform is shared by the controller, the health script and the checkpoint,
        // so they all refer to the same point.
        var respawn = Obj("Respawn", 0, 0.5f).transform;
        var control = player.AddComponent<PlayerControllerScript>();
        control.groundCheck = Obj("GroundCheck", 0, -1, player).transform;
        control.wallCheck = Obj("WallCheck", 0.6f, 0, player).transform;
        control.WhatIsGround = 1 << 8;
        control.WhatIsWall = 1 << 9;
        control.respawn = respawn;
        var spells = player.AddComponent<SpellSystem>();
        spells.castpoint = Obj("CastPoint", 1.5f, 0.5f, player).transform;
        spells.spell1 = Spell<SpellType1>("Fireball", 18);
        // spell2 is the AOE prefab's body, a 4 by 2 trigger, unlike spell1's solid box.
        spells.spell2 = aoeBody;
        var health = player.AddComponent<PlayerHealth>();
        health.Blood = blood.transform;
        health.respawn = respawn;
        player.AddComponent<Manasystem>();
        var crosshair = Obj("Crosshair", 2, 0, player);
        crosshair.tag = "crosshair";
        crosshair.AddComponent<Aim>();
        var circle = Obj("MagicCircle", 0, -1, player);
        circle.AddComponent<SpriteRenderer>();
        circle.AddComponent<MagicCircle>();

        var cam = Cam(0);
        cam.AddComponent<SmoothCamera2D>().target = player.transform;
        cam.AddComponent<GUIcont>();
        var exit = cam.AddComponent<Exit>();
        exit.text = prompt.transform;
        exit.loc = player.transform;
        cam.AddComponent<Pauser>();

        // Ground centred at x = 40 and 140 wide spans x = -30 to 110, with its top at y = -0.5.
        // The player's 2-high box at y = 0.5 starts exactly touching it, which counts as contact
        // but not overlap.
        var ground = Obj("Ground", 40, -1);
        ground.layer = 8;
        Box(ground, 140, 1);
        var hud = Obj("HUD", -15, -8);
        hud.AddComponent<HUD_healthbar>();
        Obj("HealthBar", 0, 0, hud).AddComponent<SpriteRenderer>();
        Obj("ManaBar", 0, -1, hud).AddComponent<SpriteRenderer>();
        Obj("Location", 0, 0).AddComponent<HUD_location>();
        Obj("Hint", 0, 0).AddComponent<hudloc>();
        var light = Obj("PlayerLight", 0, 0);
        light.AddComponent<Light>();
        light.AddComponent<pulselight>();
        light.AddComponent<FollowPlayer>().offset = new Vector3(0, 0, -1);

        var ladder = Obj("Ladder", 5, 3.5f);
        Box(ladder, 1, 8, true);
        ladder.AddComponent<Ladder>();
        var door = Obj("Door", 10, 0.5f);
        Box(door, 1, 2, true);
        door.AddComponent<DoorSystem>().door_destination = Obj("DoorExit", 20, 0.5f).transform;
        var check = Obj("CheckPoint", 25, 0.5f);
        Box(check, 1, 2, true);
        check.AddComponent<CheckPoint>().respawn = respawn;
        var trap = Obj("Trap", 30, 0);
        trap.tag = "Trap";
        Box(trap, 1, 1);
        // Walls at x = 40 and 60 are triggers on layer 9, so the solid collision pass never stops
        // a body at them.
        foreach (float x in new[] { 40f, 60f }) {
            var wall = Obj("Wall", x, 1);
            wall.layer = 9;
            Box(wall, 1, 4, true);
        }
        var unlock = Obj("Unlock", 70, 0.5f);
        Box(unlock, 1, 2, true);
        // Passing n + 1 gives 2 from chapter 1 and 3 from chapter 2.
        unlock.AddComponent<UnlockChapter>().chapternumber = n + 1;
        var exitDoor = Obj("ExitDoor", 75, 0.5f);
        Box(exitDoor, 1, 2, true);
        var change = exitDoor.AddComponent<DoorSystem_Changelevel>();
        // 3 - n sends chapter 1's exit to Chapter2 and chapter 2's exit to Chapter1.
        change.target = "Chapter" + (3 - n);
        change.text = black.transform;
        change.loc = cam.transform;
        var end = Obj("EndWall", 80, 1.5f);
        Box(end, 1, 4, true);
        end.AddComponent<BackToMenu>();
        // n = 1 places one wizard directly. Any other n builds a trigger area whose script holds
        // the EnemyV2 prefab's body.
        if (n == 1) Wizard(blood.transform);
        else Spawner(blood.transform);
    }

    static void Wizard(Transform blood) {
        var wizard = Obj("EnemyWizard", 50, 0.5f);
        wizard.tag = "Enemy_Wizard";
        wizard.layer = 10;
        Box(wizard, 1, 2);
        Body(wizard, 1);
        wizard.AddComponent<Animator>();
        var spells = wizard.AddComponent<EnemyWizardSpellSystem>();
        spells.wallCheck = Obj("WallCheck", 0.6f, 0, wizard).transform;
        spells.WhatIsWall = 1 << 9;
        spells.castpoint = Obj("CastPoint", 1.5f, 0.5f, wizard).transform;
        // Enemy spells stay on layer 0, not the player's spell layer 18.
        spells.spell1 = Spell<EnemyWizardSpellType1>("EnemySpell", 0);
        wizard.AddComponent<EnemyWizardHealth>().Blood = blood;
        var circle = Obj("WizardCircle", 0, -1, wizard);
        circle.AddComponent<SpriteRenderer>();
        circle.AddComponent<EnemyWizardMagicCircle>();
        // The bar is not a child of the wizard. It starts above the wizard's x, and a follow
        // script with a 1.5 upward offset is added to it.
        var bar = Obj("HealthBar_Enemy_Wizard", 50, 2);
        bar.AddComponent<SpriteRenderer>();
        bar.AddComponent<FollowEnemyWizard>().offset = new Vector3(0, 1.5f, 0);
        bar.AddComponent<EnemyWizard_hp_enable>();
    }

    static void Spawner(Transform blood) {
        var left = Prefab("CircleLeft");
        left.AddComponent<CircleFlip>();
        left.AddComponent<DelayedDestroy>();
        var right = Prefab("CircleRight");
        right.AddComponent<DelayedDestroy>();
        var enemy = Prefab("EnemyV2", "Enemy_Wizard", 10);
        Box(enemy, 1, 2);
        var body = Body(enemy, 1);
        enemy.AddComponent<Animator>();
        var ai = enemy.AddComponent<Enemy_AI_V2>();
        ai.wallCheck = Obj("WallCheck", 0.6f, 0, enemy).transform;
        ai.WhatIsWall = 1 << 9;
        ai.Blood = blood;
        // Caster, WallCheck and both cast points are children of the enemy template. Instantiate
        // copies them and re-points these fields at the copy's own children, while spell and
        // circle prefabs stay shared.
        var caster = Obj("Caster", 0, 0, enemy).AddComponent<Enemy_SpellSystem_V2>();
        caster.spell_left = Spell<RangedSpell_V2_Left>("SpellLeft", 0);
        caster.spell_right = Spell<RangedSpell_V2_Right>("SpellRight", 0);
        caster.circle_left = left.transform;
        caster.circle_right = right.transform;
        caster.castpoint = Obj("CastPoint", 1.5f, 0.5f, enemy).transform;
        caster.castpoint_circle = Obj("CirclePoint", 0, -1, enemy).transform;
        var spawner = Obj("Spawner", 50, 0.5f);
        Box(spawner, 20, 4, true);
        spawner.AddComponent<EnemySpawner>().enemy1 = body;
    }
}
