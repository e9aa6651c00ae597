/*
 * Xunit tests drive a Unity artillery range through the Game harness: Game.Start loads a scene,
 * Game.Run feeds scripted clicks and timed waits, and the asserts read the shared static fields of
 * Power, Stars, Target and View along with object positions, sprites, texts and saved PlayerPrefs.
 * Many tests write those statics right after Game.Start and before the first wait, so the frames
 * that follow run with the chosen level, score or target distance. FireAt and StartWithTarget
 * build on this sequence to force a hit on one object or to get a target at a wanted distance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RangeTests
{
    // Fires, then puts the named object just in front of the rocky so that they touch.
    static void FireAt(string name)
    {
        // Firing comes first so that a rocky exists to measure from, and the short wait lets the
        // game handle the contact before the caller checks score and lives.
        Game.Run("click fire");
        var rocky = Game.Find("rocky").transform.position;
        Game.Find(name).transform.position = new Vector3(rocky.x + 0.5f, rocky.y, 0);
        Game.Run("wait 0.04");
    }

    /// <summary>
    /// Only active objects whose name ends in "(Clone)" count, so Count("rocky") finds fired copies
    /// named "rocky(Clone)" and skips any original placed in the scene.
    /// </summary>
    static int Count(string name) => Engine.Objects.Count(o => o.active && o.name == name + "(Clone)");

    [Fact]
    public void ClickingAStarChoosesThePower()
    {
        Game.Start(1, 1);
        Game.Run("click star60");
        Assert.Equal(60, Power.power);
        Assert.Equal(-3.95f, Game.Find("star70").transform.position.y);
        // Range(1, 7) yields star10 to star70, so power 60 lights the first six sprites and leaves
        // star70 off.
        Assert.Equal("starOn starOn starOn starOn starOn starOn starOff", string.Join(" ", Enumerable.Range(1, 7).Select(i => Game.Sprite("star" + i * 10))));
        Assert.Equal("60", Game.Text("Power"));
        Assert.Equal("60", Game.Text("powerTxt"));
    }

    [Fact]
    public void TheCannonAndTheHunterTurnToTheirAngles()
    {
        Game.Start(1, 1);
        Assert.Equal(Quaternion.Euler(0, 0, Power.angel), Game.Find("cannon").transform.rotation);
        Assert.Equal(Quaternion.AngleAxis(30, Vector3.forward), Game.Find("hunter").transform.rotation);
        Assert.Equal(0.2588, WeaponMove.powerValue, 4); // the z of a 30 degree turn about z
        Assert.Equal(new Vector3(-6, -2.5f, 0), AimKids.kidsGun);
        var hunter = Game.Find("hunter");
        // Asking for 90 degrees and waiting a frame still leaves the hunter at 30 degrees.
        hunter.GetComponent<WeaponMove>().angle1 = 90;
        Game.Run("wait 0.02");
        Assert.Equal(Quaternion.AngleAxis(30, Vector3.forward), hunter.transform.rotation);
    }

    [Fact]
    public void ThePreviewMovesTheCameraToTheTargetAndBack()
    {
        Game.Start(1, 1);
        Game.Run("wait 1");
        View.fireLocation = 30;
        Game.Run("click view", "wait 0.1");
        var camera = GameObject.Find("Main Camera").transform;
        float first = camera.position.x;
        Game.Run("wait 0.1");
        // The camera must cover more than 0.15 × 5 = 0.75 units within this 0.1 second.
        Assert.True(camera.position.x - first > 0.15f * 5);
        Game.Run("wait 2.6");
        // About 2.8 seconds after the click the camera reaches the target set at x = 30, and one
        // second later it is back at 0.
        Assert.InRange(camera.position.x, 30, 30.5f);
        Game.Run("wait 1");
        Assert.Equal(0, camera.position.x);
        Assert.Equal(0, GameObject.FindWithTag("dummyRocky").transform.position.z);
        Assert.Equal(-10, GameObject.FindWithTag("smoke").transform.position.z);
    }

    [Fact]
    public void FiringLaunchesOneRockyThatTheCameraFollows()
    {
        Game.Start(1, 1);
        Game.Run("click fire");
        var rocky = Game.Find("rocky");
        Assert.Equal(new Vector3(-6, -2, 0), rocky.transform.position);
        Assert.Equal(Quaternion.Euler(0, 0, 11), rocky.transform.rotation);
        Assert.Contains("play fire", Game.Output.ToString());
        Assert.Equal(-0.5f, GameObject.FindWithTag("smoke").transform.position.z);
        // Launch velocity is the base (8, 6, 0) plus (0, 15, 0) turned 11 degrees about z, roughly
        // (8 − 2.862, 6 + 14.724) = (5.138, 20.724), compared to three decimals.
        var expected = new Vector3(8, 6, 0) + Quaternion.Euler(0, 0, 11) * new Vector3(0, 15, 0);
        Assert.Equal(expected.x, rocky.GetComponent<Rigidbody>().velocity.x, 3);
        Assert.Equal(expected.y, rocky.GetComponent<Rigidbody>().velocity.y, 3);
        // A second click while the first rocky flies must not spawn another one.
        Game.Run("click fire", "wait 2");
        Assert.Equal(1, Count("rocky"));
        Assert.Equal(100, GameObject.FindWithTag("smoke").transform.position.z);
        // After two seconds the camera trails the rocky by at most 0.2 units and never leads it.
        Assert.InRange(GameObject.Find("Main Camera").transform.position.x, rocky.transform.position.x - 0.2f, rocky.transform.position.x);
    }

    // Starts the range again until its first target stands where it should, as a player can by
    // playing a new game.
    static void StartWithTarget(System.Func<float, bool> where)
    {
        // fireLocation is random on each start, so the loop has no attempt limit and runs until
        // the predicate accepts the position of the target that the one-second wait has placed.
        do
        {
            Game.Start(1, 1);
            Game.Run("wait 1");
        } while (!where(View.fireLocation));
    }

    [Fact]
    public void AnAimedShotHitsTheRingAndTheNextTargetIsBuilt()
    {
        StartWithTarget(x => x >= 35 && x <= 37); // where power 40 lands
        var hurdle = Game.Find("Target").GetComponent<Target>().target4aCubePrefab; // two hurdles a scene holds
        // Two hurdles are placed far behind the cannon, at x = −20, so the shot does not meet
        // them.
        for (int i = 0; i < 2; i++) Object.Instantiate(hurdle, new Vector3(-20, 5 * i, 0), Quaternion.identity);
        Game.Run("click fire", "wait 9");
        // A hit moves the level from 1 to 2, raises lives from 10 to 11 and sets the score to
        // 1000.
        Assert.Equal((2, 11, 1000), (Target.targetNumber, Stars.lives, Stars.score));
        Assert.Equal(1, Count("rocky_win"));
        Game.Run("wait 2");
        Assert.Equal(0, Count("rocky"));
        Assert.Equal(0, GameObject.Find("Main Camera").transform.position.x);
        Game.Run("wait 2");
        // Two seconds on, the old ring and hurdle clones are gone and only the next layout's
        // target is left.
        Assert.Equal((0, 0), (Count("target1"), Count("target4aCube")));
        Assert.Equal(1, Count("target"));
        Game.Run("click fire");
        Assert.Equal(1, Count("rocky"));
    }

    [Theory]
    [InlineData(1, "target1", 0, 1000, 11, "rocky_win")]
    [InlineData(3, "target2", 0, 1000, 12, "rocky_win_tub")]
    [InlineData(5, "target4", 0, 1000, 12, null)]
    [InlineData(6, "target5", 0, 1000, 12, null)]
    [InlineData(1, "ground", 250, 150, 9, "rocky_fail")]
    [InlineData(7, "target3aCube", 250, 250, 9, "rocky_fire")]
    [InlineData(8, "target4aCube", 300, 0, 9, "rocky_smash")]
    public void EachTagScoresItsOwnWay(int level, string name, int score, int scoreAfter, int livesAfter, string banner)
    {
        Game.Start(1, 1);
        Target.targetNumber = level;
        Stars.score = score;
        Game.Run("wait 1");
        FireAt(name);
        Assert.Equal((scoreAfter, livesAfter), (Stars.score, Stars.lives));
        // Lives above 10 mark a hit that advances the level. In the ground row lives fall to 9, so
        // the level stays at 1 and the score drops from 250 to 150.
        Assert.Equal(livesAfter > 10 ? level + 1 : level, Target.targetNumber);
        if (banner != null) Assert.Equal(1, Count(banner));
        if (livesAfter == 12) Assert.StartsWith(name + "-", Game.Sprite(name));
    }

    [Fact]
    public void EachLevelBuildsItsTargetLayoutAtARandomDistance()
    {
        // The ring for each level is found at index level − 1, so level 7 builds target1a and
        // level 12 builds target6a.
        var rings = new[] { "target1", "target", "target2", "target3", "target4", "target5", "target1a", "target2a", "target2a", "target1a", "target1a", "target6a" };
        for (int level = 1; level <= 12; level++)
        {
            Game.Start(1, 1);
            Target.targetNumber = level;
            Game.Run("wait 0.9");
            // At 0.9 seconds the ring is not built yet. By 1.0 second it stands at x =
            // fireLocation, somewhere from 20 to 49.
            Assert.Equal(0, Count(rings[level - 1]));
            Game.Run("wait 0.1");
            Assert.Equal(View.fireLocation, Game.Find(rings[level - 1]).transform.position.x);
            Assert.InRange(View.fireLocation, 20, 49);
            // Blocks tagged fire_block or hurdle count 0 below level 7, 1 at level 7 and 2 from
            // level 8 up.
            Assert.Equal(level < 7 ? 0 : level == 7 ? 1 : 2, Engine.Objects.Count(o => o.active && (o.tag == "fire_block" || o.tag == "hurdle")));
        }
    }

    [Theory]
    [InlineData(7, 3, 7)]
    [InlineData(13, 3, 13)]
    [InlineData(19, 4, 20)]
    public void TheCameraComingBackLoadsTheNextSceneAtSetLevels(int level, int scene, int levelAfter)
    {
        Game.Start(1, 1);
        Target.targetNumber = level;
        Game.Run("wait 1");
        View.fireLocation = 20;
        Game.Run("click view", "wait 4");
        // Levels 7 and 13 load scene 3 and keep their number. Level 19 loads scene 4 and becomes
        // level 20.
        Assert.Equal((scene, levelAfter), (Application.loadedLevel, Target.targetNumber));
    }

    [Fact]
    public void EachTwoLivesLostDropALifeStar()
    {
        StartWithTarget(x => x < 34 || x > 38); // out of power 40's reach
        Assert.All(Enumerable.Range(1, 5), i => Assert.Equal(4.95f, Game.Find("lifeStar" + i).transform.position.y));
        // Two missed shots, each given 11 seconds to finish, take lives from 10 to 8 and remove
        // lifeStar1 while the other four stay.
        Game.Run("click fire", "wait 11", "click fire", "wait 11");
        Assert.Equal(8, Stars.lives);
        Assert.Equal(0, Count("lifeStar1"));
        Assert.Equal(4, Enumerable.Range(2, 4).Sum(i => Count("lifeStar" + i)));
        // With lives at zero the game loads scene 2 within 0.12 seconds.
        Stars.lives = 0;
        Game.Run("wait 0.12");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void TheHudShowsPowerAngleAndScoreOnlyWhileTheCameraIsHome()
    {
        Game.Start(1, 1);
        Stars.score = 700;
        Game.Run("wait 0.04");
        var texts = new[] { "Power", "Angel", "Power_head", "Angel_Head", "score", "AngelText" };
        // In order the texts read Power 40, Angel 1, Power_head "Power", Angel_Head "Score", score
        // 700 and AngelText 0.
        Assert.Equal("40 1 Power Score 700 0", string.Join(" ", texts.Select(Game.Text)));
        Game.Run("click view", "wait 1");
        // While the camera is away the first five texts are blank. AngelText is not checked.
        Assert.All(texts.Take(5), name => Assert.Equal("", Game.Text(name)));
    }

    [Fact]
    public void ABetterScoreIsKeptAndShown()
    {
        // The saved best is cleared so that any positive score beats it.
        PlayerPrefs.SetInt("Scores", 0);
        Game.Start(1, 1);
        Stars.score = 500;
        Game.Run("wait 0.02");
        Assert.Equal(500, PlayerPrefs.GetInt("Scores"));
        Assert.Equal(new Vector3(0, 3.25f, 0), Game.Find("top").transform.position);
        Assert.Contains("best 500", Game.Output.ToString());
        Game.Run("wait 3");
        // The "top" banner shown for a new best is gone three seconds later.
        Assert.Equal(0, Count("top"));
    }

    [Fact]
    public void TheBestScoreAddsTheLevelsUpAndIgnoresALowerOne()
    {
        PlayerPrefs.SetInt("Scores", 600);
        Game.Start(4, 2);
        // The best adds scoreL1 to score: 300 + 200 = 500 is below the stored 600 and leaves it
        // alone, while 300 + 400 = 700 replaces it and shows one banner.
        Stars.scoreL1 = 300;
        Stars.score = 200;
        Game.Run("wait 0.02");
        Assert.Equal((600, 0), (PlayerPrefs.GetInt("Scores"), Count("top")));
        Stars.score = 400;
        Game.Run("wait 0.02");
        Assert.Equal((700, 1), (PlayerPrefs.GetInt("Scores"), Count("top")));
    }
}
