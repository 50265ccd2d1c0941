/*
 * Checks the camera, HUD, labels and screen effects by running frames and reading positions, label
 * text, draw calls and light intensity.
 */
using System;
using UnityEngine;
using Xunit;

public class ScreenTests {
    [Fact]
    public void CameraEasesAndHudFollows() {
        Game.Load("Chapter1");
        Game.Wait(1);
        Assert.Equal(new Vector3(-2.9f, 1.65f, -9), Game.At("Location"));
        Assert.Equal(-2.73f, Game.At("Hint").x, 0.01f);
        Assert.Equal(0.85f, Game.At("Hint").y, 0.01f);
        Game.Press(60, KeyCode.D);
        // The camera eases: after one second of walking it trails the player by at least 0.5, and
        // after ten more seconds it matches within 0.05.
        Assert.InRange(Game.At("Main Camera").x, 0.5f, Game.At("Player").x - 0.5f);
        Game.Wait(600);
        Vector3 player = Game.At("Player"), cam = Game.At("Main Camera"), hud = Game.At("HUD");
        Assert.Equal(player.x, cam.x, 0.05f);
        Assert.Equal(player.y, cam.y, 0.05f);
        Assert.Equal(player + new Vector3(0, 0, -1), Game.At("PlayerLight"));
        // The HUD sits 15 left of and 8 below the camera, and the light is 1 lower in z than the
        // player.
        Assert.Equal(cam.x - 15, hud.x, 0.01f);
        Assert.Equal(cam.y - 8, hud.y, 0.01f);

        Game.Load("Menu_settings");
        Game.Press(600, KeyCode.D);
        // In Menu_settings the camera x is held between 15 and 35.
        Assert.InRange(Game.At("Main Camera").x, 35, 35.1f);
        Game.Press(1500, KeyCode.A);
        Assert.InRange(Game.At("Main Camera").x, 14.9f, 15);
    }

    [Fact]
    public void LocationStaysPutAtUnknownResolution() {
        Game.Load("Chapter1");
        // At 800 by 600, a size other than the 1024 by 768 default, Location is left at the
        // origin.
        Screen.width = 800;
        Screen.height = 600;
        Game.Wait(1);
        Assert.Equal(new Vector3(0, 0), Game.At("Location"));
    }

    [Fact]
    public void ShowsControlsFpsAndSpell() {
        Game.Load("Chapter1");
        Game.Wait(40);
        Assert.Contains(Engine.labels, l => l.StartsWith("W: use door / climb"));
        Assert.Contains("FPS: 60.0", Engine.labels);
        Assert.Contains("ALPHA BUILD", Engine.labels);
        Assert.Contains("Fireball", Engine.labels);
    }

    [Fact]
    public void EffectsFadePulseFollowAndExpire() {
        Game.Load("Menu");
        // Mouse pixel (512, 192) on the 1024 by 768 screen is (0.5, 0.25) as a fraction, where the
        // cursor is expected.
        Input.mousePosition = new Vector3(512, 192);
        Game.Wait(60);
        var (texture, color) = Assert.Single(Engine.draws);
        Assert.Same(Game.Get<fade2black>("Main Camera").blackTexture, texture);
        Assert.Equal(0.8f, color.a, 0.01f);
        Assert.Equal(new Vector3(0.5f, 0.25f), Game.At("Cursor"));
        Assert.InRange(Game.At("Fireball").x, -4.5f, -4.3f);

        Game.Load("Chapter1");
        float low = 3, high = 0;
        for (int i = 0; i < 400; i++) {
            Game.Wait(1);
            low = Math.Min(low, Game.Get<Light>("PlayerLight").intensity);
            high = Math.Max(high, Game.Get<Light>("PlayerLight").intensity);
        }
        // Over 400 frames the light pulses between 1 and 2.7, and blood lasts between 237 and 247
        // frames.
        Assert.Equal(1, low, 0.02f);
        Assert.Equal(2.7f, high, 0.02f);
        Game.Place(29);
        Game.Wait(2);
        Assert.NotNull(Game.Find("Blood(Clone)"));
        Game.Wait(235);
        Assert.NotNull(Game.Find("Blood(Clone)"));
        Game.Wait(10);
        Assert.Null(Game.Find("Blood(Clone)"));
    }
}
