using UnityEngine;
using Xunit;

public class ScreenTests {
    [Fact]
    public void MenuFadesFromBlack() {
        Game.Load("Menu");
        Game.Wait(59);
        var (texture, color) = Assert.Single(Engine.draws);
        Assert.Same(Game.Get<fade2black>("Main Camera").blackTexture, texture);
        Assert.Equal(0.8f, color.a, 0.01f);
    }
}
