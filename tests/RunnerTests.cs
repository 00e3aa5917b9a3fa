/*
 * Tests that drive the runner through Example: each test builds a fresh scene, since the Example
 * constructor calls Engine.Reset, then feeds words to Run and checks the printed line or the
 * scripts' fields. The engine state is static, so the tests must not run in parallel. Obstacle
 * places one pooled obstacle in the player's path.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

// The stand-in engine is static, as Unity is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RunnerTests
{
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static GameObject Obstacle(string tag, int index, Vector3 position)
    {
        // FindGameObjectsWithTag returns the active objects in creation order, so in a fresh scene
        // an index from 0 to 16 always picks the same obstacle.
        var obstacle = GameObject.FindGameObjectsWithTag(tag)[index];
        obstacle.transform.position = position;
        return obstacle;
    }

    [Fact]
    public void CameraScrollsAlongNegativeX()
    {
        // The camera starts at x=17, so one second, or 60 frames, bringing it to 12 means it moves
        // 5 units a second along negative x.
        Assert.Contains("camera=12.00", new Example().Run("1"));
    }

    [Fact]
    public void PlayerRunsAlongNegativeX()
    {
        // From x=12 to 2 in one second is 10 units a second, which matches speed=-10.00 below.
        Assert.Contains("x=2.00", new Example().Run("1"));
    }

    [Fact]
    public void LaneKeysMoveThePlayerTwoAlongZ()
    {
        var game = new Example();
        Assert.Contains("z=2.00", game.Run("D"));
        Assert.Contains("z=0.00", game.Run("A"));
        Assert.Contains("z=-2.00", game.Run("A"));
    }

    [Fact]
    public void ScoreCountsSecondsAndHighScoreFollows()
    {
        var game = new Example();
        game.Run("1");
        Assert.Equal(1, Number(game.score.scoretext.text), 3);
        Assert.Equal(1, Number(game.score.highscoretext.text), 3);
    }

    [Fact]
    public void KeyTowardTheEdgeFromAnEdgeLaneIsIgnored()
    {
        var game = new Example();
        game.Run("D");
        Assert.Contains("z=2.00", game.Run("D"));
        game.Run("A");
        game.Run("A");
        Assert.Contains("z=-2.00", game.Run("A"));
    }

    [Fact]
    public void CameraAndPlayerGoFiveFasterEveryFifteenSeconds()
    {
        var game = new Example();
        // An inactive object is left out of Physics.Step, so the trigger sends no messages during
        // these 15.1 seconds.
        game.trigger.SetActive(false);
        Assert.Contains("speed=-15.00", game.Run("15.1"));
        Assert.Equal(-10, game.camera.GetComponent<CameraBehaviour>().velocidad);
        var camera = game.camera.transform.position.x;
        var player = game.player.transform.position.x;
        game.Run("1");
        Assert.Equal(camera - 10, game.camera.transform.position.x, 2);
        Assert.Equal(player - 15, game.player.transform.position.x, 2);
    }

    [Fact]
    public void TimeScaleZeroFreezesMovementAndScore()
    {
        var game = new Example();
        game.Run("1");
        Time.timeScale = 0;
        string before = game.Line();
        // Substring(7) skips the "t=1.00 " prefix, because frames keeps counting while timeScale
        // is 0. This holds only while t stays under 10 seconds.
        Assert.Equal(before.Substring(7), game.Run("1").Substring(7));
    }

    [Fact]
    public void SpaceJumpsOnlyFromTheGround()
    {
        var game = new Example();
        Assert.Contains("grounded=False", game.Run("Space") + game.Run("0.3"));
        // Space in the air adds nothing: the player is back on the floor within two seconds.
        game.Run("Space");
        // The floor's top is at y=0.5 and the player's box is one unit high, so standing on the
        // floor gives y=1.
        Assert.Contains("y=1.00 z=0.00 speed=-10.00 grounded=True", game.Run("2"));
        game.Run("Space");
        Assert.Contains("grounded=False", game.Run("0.3"));
    }

    [Fact]
    public void ObstaclesOfBothTagsEndTheRun()
    {
        foreach (var tag in new[] { "Obstaculo1", "Obstaculo2" })
        {
            var game = new Example();
            Obstacle(tag, 0, new Vector3(5, 1, 0));
            string over = game.Run("1");
            // The player's box ends 0.5 past its centre, so it stops against the obstacle's face
            // at 5.5, with its centre at 6.
            Assert.Contains("x=6.00", over);
            Assert.Contains("gameover=True", over);
            Assert.Equal(0, Time.timeScale);
            Assert.Equal(over.Substring(7), game.Run("1").Substring(7));
        }
    }

    [Fact]
    public void KeysDoNothingWhileTheGameIsOver()
    {
        var game = new Example();
        Obstacle("Obstaculo1", 0, new Vector3(5, 1, 0));
        string over = game.Run("1");
        game.Run("D");
        game.Run("Space");
        Assert.Equal(over.Substring(7), game.Run("0.5").Substring(7));
    }

    [Fact]
    public void TriggerMovesObstaclesAheadAndLeapsOnExit()
    {
        var game = new Example();
        // In the air over the obstacles that the trigger moves ahead.
        game.Run("3.9");
        game.Run("Space");
        Assert.Contains("trigger=-30.00", game.Run("0.3"));
        var first = GameObject.FindGameObjectsWithTag("Obstaculo1");
        var second = GameObject.FindGameObjectsWithTag("Obstaculo2");
        int moved = 0;
        for (int i = 0; i < 17; i++)
        {
            // An x of -1000 marks an obstacle still parked where the constructor put it.
            if (first[i].transform.position.x == -1000)
                continue;
            moved++;
            foreach (var obstacle in new[] { first[i], second[i] })
            {
                var p = obstacle.transform.position;
                Assert.InRange(p.x, -129, -30);
                Assert.InRange(p.z, -3, 2);
            }
        }
        Assert.Equal(1, moved);
        // At x=-32 the player has left the trigger, which is now 100 units further along negative
        // x.
        Assert.Contains("trigger=-130.00", game.Run("0.2"));
    }

    [Fact]
    public void RestartPutsTheRunBackAndItGoesOn()
    {
        var game = new Example();
        Obstacle("Obstaculo2", 9, new Vector3(5, 1, 0));
        game.Run("1");
        string line = game.Run("click");
        Assert.Contains("x=12.00 y=1.00 z=0.00", line);
        Assert.Contains("camera=17.00", line);
        Assert.Contains("gameover=False trigger=-30.00", line);
        Assert.Equal(0, game.score.score);
        Assert.Equal(1, Time.timeScale);
        Assert.False(game.restart.enabled);
        Assert.Contains("x=2.00", game.Run("1"));
        Assert.Contains("gameover=False", game.Line());
    }

    [Fact]
    public void RestartKeepsTheFirstNineObstaclesAndTheHighScore()
    {
        var game = new Example();
        var kept = Obstacle("Obstaculo1", 8, new Vector3(-500, 1, 2));
        // Index 8 should stay where it was put, while index 9 should go back to being parked.
        var parked = Obstacle("Obstaculo1", 9, new Vector3(5, 1, 0));
        game.Run("1");
        float high = game.score.Highscore;
        game.Run("click");
        game.Run("0.1");
        Assert.Equal(-500, kept.transform.position.x);
        Assert.Equal(-1000, parked.transform.position.x);
        Assert.Equal(high, game.score.Highscore);
    }
}
