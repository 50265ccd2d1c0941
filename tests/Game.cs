/*
 * Runs the scenes frame by frame for the tests: Load calls Engine.Reset and sets several scripts'
 * static fields to fixed values before loading, and Press holds keys for some frames and then
 * releases them, with Wait, Until, Hover and Click built on it. All of this is shared static
 * state, so tests run one at a time.
 */
using System;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes: a fresh start at a scene, held keys for some frames, the pointer.
/// </summary>
static class Game {
    public static void Load(string scene) {
        Engine.Reset();
        PlayerControllerScript.facingRight2 = true;
        SpellSystem.castingSpell = false;
        EnemyWizardController.facingRight = true;
        EnemyWizardController.CastDirectionIsRight = true;
        EnemyWizardSpellSystem.castingSpell = false;
        Scenes.Register();
        Engine.Load(scene);
    }

    public static void Press(int frames, params KeyCode[] keys) {
        Engine.Hold(keys);
        Engine.Run(frames);
        Engine.Hold();
    }

    public static void Wait(int frames) { Press(frames); }

    /// <summary>
    /// Steps one frame at a time while the check fails, then checks once more, so the result tells
    /// whether it held by the end; if it already holds, no frame runs.
    /// </summary>
    public static bool Until(Func<bool> done, int frames) {
        for (int i = 0; i < frames && !done(); i++) Wait(1);
        return done();
    }

    public static GameObject Find(string name) { return GameObject.Find(name); }
    public static Vector3 At(string name) { return Find(name).transform.position; }
    public static T Get<T>(string name) where T : class { return Find(name).GetComponent<T>(); }
    public static void Place(float x) { Find("Player").transform.position = new Vector3(x, 0.5f); }

    public static void Hover(string name) {
        Vector3 v = Camera.main.WorldToViewportPoint(At(name));
        Input.mousePosition = new Vector3(v.x * Screen.width, v.y * Screen.height);
        Wait(1);
    }

    public static void Click(string name) {
        Hover(name);
        Press(1, KeyCode.Mouse0);
    }
}
