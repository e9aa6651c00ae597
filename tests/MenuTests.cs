/*
 * Tests the menu and result scenes through the host: buttons are clicked by name, then the loaded
 * scene, Power.level and the static counters are checked. Spoil sets every counter that a new run
 * must reset to a used value, so AssertFresh shows that retry and next both start clean.
 * EscapeQuits covers the key on scenes 1 and 4.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void ANewGameFromTheMenuStartsFreshAfterAGameOver()
    {
        Game.Start(1, 1);
        Target.targetNumber = 4;
        Stars.score = 300;
        Stars.lives = 0;
        View.levelLoad = false; // as a won range leaves it
        Game.Run("wait 0.12");
        Assert.Equal(2, Application.loadedLevel);
        // Back from the fail screen, then start; a second of frames lets the new game load scene
        // 1.
        Game.Run("click back", "click start", "wait 1");
        Assert.Equal((1, 1), (Application.loadedLevel, Power.level));
        Assert.Equal((10, 0, 1, 100), (Stars.lives, Stars.score, Target.targetNumber, Score.health));
        Game.Run("click fire");
        Assert.NotNull(Game.Find("rocky"));
        Game.Run("wait 11");
        Target.targetNumber = 7; // the new game wins the range again at target 7
        Game.Run("click view", "wait 6");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void TheMenuLinksPlayAndOpenTheStore()
    {
        Game.Start(0);
        Assert.NotNull(Game.Find("ad"));
        Game.Run("click rate", "click stories");
        // Splitting on the store link gives one more piece than it has occurrences: two clicks,
        // three pieces.
        Assert.Equal(2, Game.Output.ToString().Split("open http://play.google.com/store/search?q=").Length - 1);
        Stars.lives = 0; // left by a game over
        Game.Run("click play", "wait 2");
        Assert.Equal(6, Application.loadedLevel);
    }

    static void Spoil()
    {
        (Stars.lives, Stars.score, Score.health, Score.distance, Stars.sunR, Stars.balloonR) = (2, 500, 30, 40, 7, 3);
        LiveJet.fail = rockyFlying.hitflag = true;
    }

    static void AssertFresh()
    {
        Assert.Equal((10, 0, 100, 0, 0, 0), (Stars.lives, Stars.score, Score.health, Score.distance, Stars.sunR, Stars.balloonR));
        Assert.False(LiveJet.fail || rockyFlying.hitflag);
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(2, 4)]
    [InlineData(3, 5)]
    public void RetryPlaysTheLevelAgain(int level, int scene)
    {
        Game.Start(2, level);
        Spoil();
        Game.Run("click retry");
        AssertFresh();
        // Retry maps level 1 to scene 1, level 2 to scene 4 and level 3 to scene 5; the second
        // Start checks back on its own.
        Assert.Equal((scene, level), (Application.loadedLevel, Power.level));
        Game.Start(2, level);
        Game.Run("click back");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Theory]
    [InlineData(1, 4, 2)]
    [InlineData(2, 5, 3)]
    [InlineData(3, 5, 3)]
    public void NextGoesOnToTheNextLevel(int level, int scene, int levelAfter)
    {
        Game.Start(3, level);
        Spoil();
        Game.Run("click next");
        AssertFresh();
        // Level 3 stays 3 and loads scene 5 like level 2, so next does not go past the last level.
        Assert.Equal((scene, levelAfter), (Application.loadedLevel, Power.level));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(4)]
    public void EscapeQuits(int scene)
    {
        Game.Start(scene, 1);
        Game.Run("key escape");
        Assert.True(Engine.HasQuit);
    }
}
