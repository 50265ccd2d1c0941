/*
 * Checks the menu scenes: hovering highlights buttons, clicks open scenes, chapter buttons follow
 * UnlockedChapters.LevelNRO, and the settings walker moves.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
    [Fact]
    public void ButtonsHighlightAndOpenTheirScenes() {
        Game.Load("Menu");
        Game.Hover("Newgame");
        Assert.Equal(Color.yellow, Game.Get<Renderer>("Newgame").material.color);
        Game.Hover("Loadgame");
        Assert.Equal(Color.white, Game.Get<Renderer>("Newgame").material.color);
        Game.Click("Loadgame");
        Assert.Equal("Menu_load", Application.loadedLevelName);
        Game.Click("Back");
        Game.Click("Settings");
        Assert.Equal("Menu_settings", Application.loadedLevelName);
        Game.Click("Back");
        Assert.Equal("Menu", Application.loadedLevelName);
        Game.Click("Newgame");
        Assert.Equal("Chapter1", Application.loadedLevelName);
        Game.Load("Menu");
        Game.Click("Quitgame");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ReachingUnlockOpensNextChapter() {
        // Game.Load does not set LevelNRO, so each test sets it first; walking right from 68
        // reaches the unlock and raises it from 1 to 2.
        UnlockedChapters.LevelNRO = 1;
        ReachUnlockInChapterOne();
        Assert.Equal(2, UnlockedChapters.LevelNRO);
        Engine.Load("Menu_load");
        Game.Hover("Chapter2");
        Assert.Equal(Color.yellow, Game.Get<Renderer>("Chapter2").material.color);
        Game.Click("Chapter2");
        Assert.Equal("Chapter2", Application.loadedLevelName);
    }

    [Fact]
    public void LockedChapterIgnoresClickAndLowerChapterKeepsLevel() {
        UnlockedChapters.LevelNRO = 1;
        Game.Load("Menu_load");
        Game.Click("Chapter2");
        Assert.Equal(Color.gray, Game.Get<Renderer>("Chapter2").material.color);
        Assert.Equal("Menu_load", Application.loadedLevelName);

        // Reaching chapter one's unlock with 3 already unlocked must not lower the level.
        UnlockedChapters.LevelNRO = 3;
        ReachUnlockInChapterOne();
        Assert.Equal(3, UnlockedChapters.LevelNRO);
    }

    [Fact]
    public void WalkerMovesThroughItsController() {
        Game.Load("Menu_settings");
        // 60 frames of D end at 28, and 30 frames of A move back 1.5, which is 3 units a second.
        Game.Press(60, KeyCode.D);
        Assert.Equal(28, Game.At("Walker").x, 0.05f);
        Game.Press(30, KeyCode.A);
        Assert.Equal(26.5f, Game.At("Walker").x, 0.05f);
    }

    static void ReachUnlockInChapterOne() {
        Game.Load("Menu");
        Game.Click("Newgame");
        Game.Place(68);
        Game.Press(20, KeyCode.D);
    }
}
