/*
 * Checks Chapter1's doors, ladder, pause and quit prompt, and end wall by placing the player,
 * pressing keys for counted frames and reading position, gravity, time scale and level name.
 */
using UnityEngine;
using Xunit;

public class LevelTests {
    [Fact]
    public void DoorsMovePlayerOrChangeLevel() {
        Game.Load("Chapter1");
        // The door at 10 moves the player to 20, and the door at 75 loads Chapter2.
        Game.Place(10);
        Game.Wait(3);
        Game.Press(1, KeyCode.W);
        Assert.Equal(20, Game.At("Player").x, 0.01f);
        Game.Place(75);
        Game.Wait(3);
        Game.Press(1, KeyCode.W);
        Assert.Equal("Chapter2", Application.loadedLevelName);
    }

    [Fact]
    public void WOutsideDoorsDoesNothing() {
        Game.Load("Chapter1");
        Game.Place(12);
        Game.Wait(3);
        Game.Press(1, KeyCode.W);
        Assert.Equal(12, Game.At("Player").x);
        // W must still do nothing at 73 after the door at 10 has been visited.
        Game.Place(10);
        Game.Wait(3);
        Game.Place(73);
        Game.Wait(3);
        Game.Press(1, KeyCode.W);
        Assert.Equal(73, Game.At("Player").x);
        Assert.Equal("Chapter1", Application.loadedLevelName);
    }

    [Fact]
    public void LadderClimbsWithGravityOff() {
        Game.Load("Chapter1");
        var body = Game.Get<Rigidbody2D>("Player");
        Game.Place(5);
        Game.Wait(3);
        // 30 frames of W lift the player from 0.5 to 2.9, which is 4.8 units a second; 10 frames
        // of S lower it 0.8 at the same speed, and walking off restores gravity scale 5.
        Game.Press(30, KeyCode.W);
        Assert.Equal(2.9f, Game.At("Player").y, 0.01f);
        Assert.Equal(0, body.gravityScale);
        Game.Press(10, KeyCode.S);
        Assert.Equal(2.1f, Game.At("Player").y, 0.01f);
        Game.Press(20, KeyCode.D);
        Assert.Equal(5, body.gravityScale);
    }

    [Fact]
    public void EscapePromptsAndPStopsTime() {
        Game.Load("Chapter1");
        // Escape sets time scale 0 and shows the quityesno prompt, where Y loads Menu; P alone
        // pauses and unpauses.
        Game.Press(1, KeyCode.Escape);
        Game.Wait(1);
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(GameObject.FindGameObjectWithTag("quityesno"));
        Game.Press(1, KeyCode.Y);
        Assert.Equal("Menu", Application.loadedLevelName);

        Game.Load("Chapter1");
        Game.Press(1, KeyCode.P);
        Game.Wait(1);
        float time = Time.time;
        Game.Wait(10);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(time, Time.time);
        Game.Press(1, KeyCode.P);
        Game.Wait(1);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void NAfterEscapeResumes() {
        Game.Load("Chapter1");
        Game.Press(1, KeyCode.Escape);
        Game.Wait(1);
        Game.Press(1, KeyCode.N);
        Game.Wait(1);
        Assert.Equal(1, Time.timeScale);
        Assert.Null(GameObject.FindGameObjectWithTag("quityesno"));
    }

    [Fact]
    public void EndWallOpensMenuFiveSecondsLater() {
        Game.Load("Chapter1");
        // The menu must load between 290 and 310 frames after the player reaches 79, around 300
        // frames, which is five seconds at 60 a second.
        Game.Place(79);
        Game.Wait(290);
        Assert.Equal("Chapter1", Application.loadedLevelName);
        Game.Wait(20);
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
