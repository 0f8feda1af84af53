/*
 * xUnit tests that rebuild the scene with Host.Build, drive it through Host.Frame and check the
 * returned text line, sending messages by hand where a case needs one.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void BallLaunchesOnADiagonal()
    {
        Host.Build();
        // Either sign is accepted for each axis: 0.5 is a speed of 5 times the 0.1 step.
        Assert.Matches(@"^ball \(-?0\.5, -?0\.5\)", Host.Frame(0));
    }

    [Fact]
    public void PaddleMovesWhileHeld()
    {
        Host.Build();
        Assert.Contains("you (-7.0, 0.5)", Host.Frame(1));
        Assert.Contains("you (-7.0, 0.5)", Host.Frame(0));
        Assert.Contains("you (-7.0, 0.0)", Host.Frame(-1));
    }

    [Fact]
    public void CpuChasesTheBall()
    {
        Host.Build();
        // 0.3 is the CPU speed of 3 times the 0.1 step.
        Assert.Contains("cpu (6.7, 0.0)", Host.Frame(0));
    }

    [Fact]
    public void GoalScoresAndResets()
    {
        Host.Build();
        string score = Host.ball.rb.velocity.x > 0 ? "1 - 0" : "0 - 1";
        // Fifteen steps of 0.5 bring the ball to x = ±7.5, and the next frame reaches ±8, where
        // Frame sends the goal trigger.
        for (int i = 0; i < 15; i++)
        {
            Host.Frame(1);
        }
        Assert.Equal("ball (0.0, 0.0) you (-7.0, 0.0) cpu (7.0, 0.0) score 0 - 0", Host.Frame(1));
        Host.Send(Host.ball, "OnTriggerEnter2D", new GameObject { tag = "Wall" }.AddComponent<Collider2D>());
        Assert.Matches(@"^ball \(-?0\.5, -?0\.5\).*" + score + "$", Host.Frame(0));
    }

    [Fact]
    public void LabelsShowTheScores()
    {
        Host.Build();
        Host.gm.points2 = 2;
        Assert.EndsWith("0 - 2", Host.Frame(0));
        // Sending Awake again brings the label back to 0.
        Host.Send(Host.gm, "Awake");
        Assert.EndsWith("0 - 0", Host.Frame(0));
    }
}
