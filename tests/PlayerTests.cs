using UnityEngine;
using Xunit;

public class PlayerTests {
    [Fact]
    public void ArrowsSwingCrosshairAroundPlayer() {
        Game.Load("Chapter1");
        Game.Press(90, KeyCode.UpArrow);
        Vector3 player = Game.At("Player"), aim = Game.At("Crosshair");
        Assert.Equal(player.x, aim.x, 0.01f);
        Assert.Equal(player.y + 2, aim.y, 0.01f);

        Game.Load("Chapter1");
        Game.Press(5, KeyCode.A);
        Game.Press(30, KeyCode.UpArrow);
        player = Game.At("Player");
        aim = Game.At("Crosshair");
        Assert.Equal(30, Game.Get<Aim>("Crosshair").angle);
        Assert.Equal(player.x - 1.73f, aim.x, 0.01f);
        Assert.Equal(player.y + 1, aim.y, 0.01f);
    }
}
