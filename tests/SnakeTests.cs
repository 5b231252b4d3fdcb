/*
 * Enters the snake level and checks steering, trail growth, each pickup's effect on speed, life,
 * energy, score and trail length, the shield, and both ways the game ends. Labels are read as
 * text, and trail length as the number of body objects, which starts at 50. Some tests reseed the
 * generator with 446 after entering, so the spawned pickups and the asserted counts stay
 * reproducible.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SnakeTests : Play
{
    /// <summary>
    /// Count matches both a plain name and its clone name, so these six kinds can be summed.
    /// </summary>
    static readonly string[] pickups = { "food", "boom", "speed", "marshroom", "poison", "help" };

    /// <summary>
    /// The Body component on the head holds the segment list and the current speed.
    /// </summary>
    static Body Body => Obj("head").GetComponent<Body>();

    [Fact]
    public void HeadTurnsToTheMouseAndDragsItsTrail()
    {
        Enter("snake");
        Vector3 start = Pos("head");
        Type("mouse 700 300", "frames 60");
        Vector3 head = Pos("head");
        Assert.True(Obj("head").transform.up.x > 0.9f);
        Assert.True(head.x > start.x + 4.5f);
        // Sixty frames with the mouse to the right must move the head between 4.5 and 5 units,
        // facing right.
        Assert.InRange((head - start).magnitude, 4.5f, 5f);
        Assert.Equal(50, Count("body"));
        Assert.All(Body.bodylist, segment => Assert.True((segment.position - head).magnitude < 5.1f));
        // The first segment trails the head by five sixtieths of a unit, about 0.083, checked to
        // three decimals.
        Assert.Equal(5f / 60f, (Body.bodylist[0].position - head).magnitude, 3);
        // The camera must follow to at least x 3 without going more than one unit past the head.
        Assert.InRange(Pos("Main Camera").x, 3f, head.x + 1f);
    }

    [Fact]
    public void FoodGrowsTheTrailAndAPickupIsSpawned()
    {
        Enter("snake");
        Type("touch food", "frames 1");
        // Food sets life 11, energy 10 and score 150, and grows the trail by 15, from 50 to 65.
        Assert.Equal(("11", "10", "150"), (Label("life"), Label("energy"), Label("score")));
        Assert.Equal(65, Count("body"));
        Assert.Equal(6, pickups.Sum(Count));
    }

    [Fact]
    public void PickupsChangeSpeedLifeEnergyScoreAndTrail()
    {
        Enter("snake");
        // The boost still holds at speed 10 after 290 frames but has ended by frame 310, back at
        // 5.
        Type("touch speed", "frames 290");
        Assert.Equal((10f, "11"), (Body.moveSpeed, Label("energy")));
        Type("frames 20");
        Assert.Equal(5f, Body.moveSpeed);
        Type("touch marshroom", "frames 1");
        Assert.Equal((99, "12", "490"), (Count("body"), Label("life"), Label("score")));
        Type("touch poison", "frames 1");
        // Poison cuts 30 segments from 99, two life and 300 score.
        Assert.Equal((69, "10", "10", "190"), (Count("body"), Label("life"), Label("energy"), Label("score")));
        Type("touch boom", "frames 1");
        // Boom removes 27 segments, two life and 270 score, taking the score to -80.
        Assert.Equal((42, "8", "-80"), (Count("body"), Label("life"), Label("score")));
    }

    [Fact]
    public void ShieldFollowsTheHeadAndAbsorbsOneWallHit()
    {
        Enter("snake");
        Type("touch help", "mouse 700 300", "frames 10");
        Assert.Equal(Pos("head"), Pos("shield"));
        // The first wall hit only removes the shield; the second one ends the game.
        Type("touch wall", "frames 1");
        Assert.Equal(("snake", 0), (Scene, Count("shield")));
        Type("touch wall");
        Assert.Equal("end", Scene);
    }

    [Fact]
    public void BoomOnAnEmptyTrailEndsTheGame()
    {
        Enter("snake");
        Random.InitState(446);
        // Under this seed two poisons empty the trail, so the boom that follows has nothing left
        // to remove.
        Type("touch poison", "frames 1", "touch poison", "frames 1");
        Assert.Equal(0, Count("body"));
        Type("touch boom");
        Assert.Equal("end", Scene);
    }

    [Fact]
    public void LifeRunningOutBelowZeroEndsTheGame()
    {
        Enter("snake");
        Random.InitState(446);
        Type("touch food", "frames 1");
        foreach (string hazard in new[] { "boom", "poison", "poison", "poison", "poison" })
        {
            Type("touch " + hazard, "frames 1");
        }
        // Food, then a boom and four poisons, leave life at 1; one more poison must end the game.
        Assert.Equal(("snake", "1"), (Scene, Label("life")));
        Type("touch poison", "frames 1");
        Assert.Equal("end", Scene);
    }

    [Fact]
    public void EveryKindOfPickupIsSpawned()
    {
        Enter("snake");
        // Forty spawner touches are expected to yield a clone of every kind.
        for (int i = 0; i < 40; i++)
        {
            Type("touch spawner", "frames 1");
        }
        Assert.All(pickups, pickup => Assert.Contains(Host.objects, go => go.name == pickup + "(Clone)"));
    }
}
