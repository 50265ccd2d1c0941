using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ChapterTests {
    [Fact]
    public void PlayerReachingUnlockOpensChapterTwo() {
        Engine.Reset();
        Engine.Register("Test", () => {
            new GameObject("Chapters").AddComponent<UnlockedChapters>();
            var ground = new GameObject("Ground");
            ground.transform.position = new Vector3(0, -1);
            ground.AddComponent<BoxCollider2D>().size = new Vector2(40, 1);
            var unlock = new GameObject("Unlock");
            unlock.transform.position = new Vector3(3, 0.5f);
            unlock.AddComponent<BoxCollider2D>().isTrigger = true;
            unlock.AddComponent<UnlockChapter>().chapternumber = 2;
            var player = new GameObject("Player") { tag = "Player" };
            player.transform.position = new Vector3(0, 0.5f);
            player.AddComponent<BoxCollider2D>();
            player.AddComponent<Rigidbody2D>().velocity = new Vector2(5, 0);
        });
        UnlockedChapters.LevelNRO = 1;
        Engine.Load("Test");
        Engine.Run(10);
        Assert.Equal(1, UnlockedChapters.LevelNRO);
        Engine.Run(30);
        Assert.Equal(2, UnlockedChapters.LevelNRO);
    }
}
