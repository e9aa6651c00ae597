/*
 * Drives the flying scenes through the test host and checks what the game scripts leave behind:
 * positions, static counters, GUI text, GUI draws and the play lines that sounds write to the
 * output. Each test begins with Game.Start, which puts every static back to its first value and
 * loads scene 4 at a level or scene 6, free flight. Game.Run then feeds host commands such as
 * wait, press, click and swipe, and Spawned and Meet pick only instantiated clones.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class FlyingTests
{
    /// <summary>
    /// Finds by name among active objects only, so once the rocky is destroyed or inactive this
    /// throws a NullReferenceException.
    /// </summary>
    static Transform Rocky => GameObject.Find("rocky-Flying").transform;

    /// <summary>
    /// Instantiate adds the (Clone) suffix, so objects not made by it are skipped; First throws
    /// when no such clone is active.
    /// </summary>
    static Transform Spawned(string tag) => Engine.Objects.First(o => o.active && o.tag == tag && o.name.EndsWith("(Clone)")).transform;

    // Puts the first spawned object with that tag just in front of the rocky, then runs a frame.
    static GameObject Meet(string tag)
    {
        var obj = Spawned(tag);
        // With box centres at zero, a 0.3 gap on x counts as touching whenever the two box widths
        // add up to more than 0.6, so the frame run next sends OnCollisionEnter to both.
        obj.position = Rocky.position + new Vector3(0.3f, 0, 0);
        Game.Run("wait 0.02");
        return obj.gameObject;
    }

    /// <summary>
    /// Multiline lets ^ and $ match at each line, \r? allows Windows line ends, and Regex.Escape
    /// keeps the parentheses of a name like red(Clone) literal.
    /// </summary>
    static int Plays(string name) => Regex.Matches(Game.Output.ToString(), $"^play {Regex.Escape(name)}\r?$", RegexOptions.Multiline).Count;

    [Fact]
    public void TheRockyFliesRightEverFasterWithItsObstaclesAhead()
    {
        // Starting from -1 proves that the scene itself wrote the 0 checked below.
        PlayerPrefs.SetInt("Score", -1);
        Game.Start(4, 2);
        Assert.Equal((15.2f, 20.2f, 25.2f), (Spawned("hurdle").position.x, Spawned("red").position.x, Engine.Objects.Last(o => o.tag == "hurdle").transform.position.x));
        Assert.Equal((20.2f, 65f, 18.2f, -2f), (Spawned("balloon").position.x, Spawned("life").position.x, Spawned("monster").position.x, Spawned("monster").position.y));
        Game.Run("wait 0.5");
        float x = Rocky.position.x;
        Game.Run("wait 0.5");
        Assert.True(Rocky.position.x - x > x - 0.2f);
        Assert.Equal(5.84f, Rocky.position.y);
        Assert.Equal(Rocky.position.x + 4, GameObject.Find("Main Camera").transform.position.x);
        Assert.Equal("D:1 M", Game.Text("distance"));
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
        var hurdle = Spawned("hurdle");
        // Put 51 units behind the rocky, the hurdle is expected to be gone after two frames and
        // replaced by a fresh clone ahead.
        hurdle.position = new Vector3(Rocky.position.x - 51, 0, 0);
        Game.Run("wait 0.04");
        // Object's == treats a destroyed object as null, so this works where Assert.Null, which
        // checks the reference, would fail.
        Assert.True(hurdle.gameObject == null);
        Assert.InRange(Spawned("hurdle").position.x - Rocky.position.x, 14, 15);
    }

    [Fact]
    public void TheObstaclesComeNearerAsTheScoreGrows()
    {
        Game.Start(4, 2);
        // Each row is a score and the three hurdle distances expected once one frame has run with
        // it.
        var nearer = new[] { (5000, 14, 19, 24), (30000, 13, 18, 23), (50000, 13, 17, 22), (70000, 12, 16, 20), (90000, 12, 15, 18) };
        foreach (var (score, first, second, third) in nearer)
        {
            Stars.score = score;
            Game.Run("wait 0.02");
            Assert.Equal((first, second, third), (RockyFlying2.hurdlePos1, RockyFlying2.hurdlePos2, RockyFlying2.hurdlePos3));
        }
    }

    [Fact]
    public void TheRockyIsSteeredByPressSwipeAndButtons()
    {
        Game.Start(4, 2);
        Game.Run("press background", "wait 0.5");
        Assert.InRange(Rocky.position.y, -2.71f - 0.27f, -2.71f);
        Game.Run("release background", "wait 0.1");
        Assert.InRange(Rocky.position.y, -2.71f, 0);
        Game.Run("click rocky_down");
        Assert.True(rockyFlying.downFlag && !rockyFlying.upFlag);
        Game.Run("click rocky_up");
        Assert.True(rockyFlying.upFlag && !rockyFlying.downFlag);
        Game.Run("swipe down");
        Assert.True(rockyFlying.downFlag && !rockyFlying.upFlag);
        Game.Run("swipe up");
        Assert.True(rockyFlying.upFlag && !rockyFlying.downFlag);
    }

    [Theory]
    [InlineData("hurdle", 300, 30, 8, null)]
    [InlineData("red", 300, 40, 10, "hurtSound")]
    [InlineData("life", 700, 60, 10, "lifeSound")]
    [InlineData("balloon", 1500, 50, 10, "sunSound")]
    public void EachObstacleHasItsEffect(string tag, int score, int health, int lives, string sound)
    {
        Game.Start(4, 2);
        // With these starting values each row reads as a change: a hurdle takes 200 score and 20
        // health, 500 to 300 and 50 to 30.
        Stars.score = 500;
        Score.health = 50;
        var obj = Meet(tag);
        Assert.Equal((score, health, lives, tag == "balloon" ? 1 : 0), (Stars.score, Score.health, Stars.lives, Stars.sunR));
        if (sound != null) Assert.Equal(1, Plays(sound));
        if (tag == "red") Assert.Equal(1, Plays("red(Clone)"));
        if (tag == "balloon")
        {
            Assert.Equal("popped", obj.GetComponent<SpriteRenderer>().sprite.name);
            Assert.Equal(1, Plays(obj.name));
            // A balloon first swaps to its popped sprite and only vanishes after more frames,
            // unlike the others.
            Game.Run("wait 0.08");
        }
        Assert.True(obj == null);
    }

    [Theory]
    [InlineData("monster", 100, 2)]
    [InlineData("red", 10, 2)]
    [InlineData("hurdle", 20, 0)]
    public void LosingTheRockyOrItsHealthEndsInTheFailScreen(string tag, int health, float seconds)
    {
        Game.Start(4, 2);
        Score.health = health;
        Meet(tag);
        // With seconds 2 the fail screen is not yet loaded 1.9 s after the hit and is 0.12 s
        // later; with seconds 0 it is already loaded after the hit.
        if (seconds > 0)
        {
            Assert.True(GameObject.Find("rocky-Flying") == null);
            Game.Run("wait " + (seconds - 0.1f));
            Assert.Equal(4, Application.loadedLevel);
            Game.Run("wait 0.12");
        }
        Assert.Equal(2, Application.loadedLevel);
    }

    [Theory]
    [InlineData(1, 50)]
    [InlineData(2, 100)]
    [InlineData(3, 5000)]
    public void EnoughSunsWinTheLevel(int level, int suns)
    {
        Game.Start(4, level);
        // One below each level's count (50, 100 or 5000), so the single balloon met reaches it.
        Stars.sunR = suns - 1;
        Meet("balloon");
        Game.Run("wait 0.02");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void TheHudShowsScoreHealthSunsDistanceAndLives()
    {
        Game.Start(4, 2);
        Stars.scoreL1 = 200;
        Stars.score = 300;
        Score.health = 50;
        Stars.sunR = 25;
        Game.Run("wait 0.02");
        // The score text shows 500, scoreL1 200 plus score 300; left and remainder2 carry only
        // their labels.
        Assert.Equal("S:500 S: H: D:0 M", string.Join(" ", new[] { "score", "left", "remainder2", "distance" }.Select(Game.Text)));
        var full = Engine.Draws.Where(d => d.image.name == "barFull").Select(d => (d.position.x, d.position.width));
        // Draws are cleared before each OnGUI, so these are only the last frame's full bars, as x
        // and width.
        Assert.Equal(new[] { (635f, 40f), (20f, 80f) }, full);
        Assert.Equal(rockyFlying.rockyPosition.x + 3.5f + 0.85f, Game.Find("lifeStar2").transform.position.x, 3);
        Meet("hurdle");
        Assert.True(Game.Find("lifeStar1") == null && Game.Find("lifeStar2") != null);
        Stars.lives = 0;
        Game.Run("wait 0.12");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void EachSoundPlaysOncePerFlag()
    {
        Game.Start(4, 2);
        Audio.hurt = Audio.sun = Audio.life = true;
        // Two frames run with the flags set, yet each sound plays once, so a flag yields one play,
        // not one per frame.
        Game.Run("wait 0.04");
        Assert.Equal((1, 1, 1), (Plays("hurtSound"), Plays("sunSound"), Plays("lifeSound")));
    }

    [Fact]
    public void TheMonsterIsAnimatedAndTheSkyFollowsTheRocky()
    {
        Game.Start(4, 2);
        string sprite = Game.Sprite("monster");
        Game.Run("wait 0.2");
        Assert.NotEqual(sprite, Game.Sprite("monster"));
        var sky = GameObject.Find("sky").transform.position;
        Assert.True(sky.x > 0 && sky.x < Rocky.position.x && sky.y > 0 && sky.y < Rocky.position.y);
    }

    [Fact]
    public void FreeFlightMovesByItsOwnStepsAndSpawnsAhead()
    {
        Game.Start(6);
        Assert.Equal((0.1f, 0.1f, 5.1f), (Rocky.position.x, Rocky.position.y, GameObject.Find("Main Camera").transform.position.x));
        Assert.Equal((30.1f, -2.87f, 42.1f, 5.24f, 15.1f), (Spawned("hurdle").position.x, Spawned("hurdle").position.y,
            Engine.Objects.Last(o => o.tag == "hurdle").transform.position.x, Engine.Objects.Last(o => o.tag == "hurdle").transform.position.y, Spawned("balloon").position.x));
        string sprite = Game.Sprite("rocky-Flying");
        Game.Run("wait 0.2");
        // Reads as start x 0.1 plus ten frames of 0.1 each, 0.1 * 11, and an extra 0.0001 times
        // the frame number, 1 + 2 + ... + 10 = 55; compared to 4 decimal places.
        Assert.Equal(0.1f * 11 + 0.0001f * 55, Rocky.position.x, 4);
        Assert.NotEqual(sprite, Game.Sprite("rocky-Flying"));
    }

    [Theory]
    [InlineData(10, 4)]
    [InlineData(0, 6)]
    public void AHurdleInFreeFlightCostsTwoLivesAndRestartsLevelTwo(int lives, int scene)
    {
        Game.Start(6);
        Stars.lives = lives;
        Stars.balloonR = 3;
        Meet("hurdle");
        Assert.Equal((lives - 2, 0, 1), (Stars.lives, Stars.balloonR, Plays("rocky-Flying")));
        Assert.StartsWith("hit", Game.Sprite("rocky-Flying"));
        Game.Run("wait 0.2");
        Assert.Equal(scene, Application.loadedLevel);
        // With lives left the scene moves on to 4; with none scene 6 stays loaded but the rocky is
        // gone.
        Assert.True(scene == 4 || GameObject.Find("rocky-Flying") == null);
    }

    [Fact]
    public void ABalloonInFreeFlightScoresAndVanishes()
    {
        Game.Start(6);
        var balloon = Meet("balloon");
        Assert.Equal((1000, 1), (Stars.score, Stars.balloonR));
        Assert.True(balloon == null);
    }

    [Theory]
    [InlineData("up", true)]
    [InlineData("down", false)]
    [InlineData("left", true)]
    [InlineData("right", false)]
    public void FreeFlightSwipesSetTheFlags(string direction, bool up)
    {
        Game.Start(6);
        Game.Run(up ? "swipe down" : "swipe up", "swipe " + direction); // each swipe counts
        // Left acts as up and right as down in free flight.
        Assert.Equal((up, !up), (rockyFlying.upFlag, rockyFlying.downFlag));
    }
}
