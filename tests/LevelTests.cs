/*
 * Plays the five example levels with command lines in Program's syntax and checks what they leave
 * behind: object counts, positions, rotations, label text, colours, the active scene and the time
 * scale. Positions and times follow from frames of 1/60 s, and seeding Random fixes which colours
 * the runner draws.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void KeyDoorFoodKeyAndThorns()
    {
        Enter("keydoor");
        Type("touch food");
        Assert.Equal(15, Count("body"));
        Type("touch key");
        Assert.Equal((0, 0), (Count("key"), Count("door")));
        // Three more thorns empty the trail but stay in keydoor; a fourth sends the player to
        // select.
        Type("touch thorn", "touch thorn", "touch thorn");
        Assert.Equal(("keydoor", 0), (Scene, Count("body")));
        Type("touch thorn");
        Assert.Equal("select", Scene);
    }

    [Theory]
    [InlineData("monster")]
    [InlineData("exit")]
    public void MonsterAndExitSendThePlayerToSelect(string name)
    {
        Enter("keydoor");
        Type("touch " + name);
        Assert.Equal("select", Scene);
    }

    [Fact]
    public void MonsterPatrolsAndReturnsToItsFirstWaypoint()
    {
        Enter("keydoor");
        // Thirty frames make 0.5 s. By then the monster sits on its second waypoint, and 31 more
        // frames bring it back to the first.
        Type("frames 30");
        Assert.Equal(new Vector3(6, -8, 0), Pos("monster"));
        Type("frames 31");
        Assert.Equal(new Vector3(0, -8, 0), Pos("monster"));
    }

    [Fact]
    public void ThornsFoodAndThornsChangeTrailAndScore()
    {
        Enter("thorns");
        Type("touch food", "frames 1");
        Assert.Equal((20, "100"), (Count("body"), Label("score")));
        Type("touch thorn", "frames 1");
        Assert.Equal((15, "50"), (Count("body"), Label("score")));
        // Naming body as the second object makes the thorn touch the first live segment instead of
        // the head.
        Type("touch thorn body");
        Assert.Equal(13, Count("body"));
    }

    [Fact]
    public void ThornTakesWhatIsLeftAndTheNextOneEndsTheRun()
    {
        Enter("thorns");
        Type("touch thorn body", "touch thorn body", "touch thorn body", "touch thorn body");
        Assert.Equal(2, Count("body"));
        Type("touch thorn", "frames 1");
        Assert.Equal(("thorns", 0, "-20"), (Scene, Count("body"), Label("score")));
        Type("touch thorn");
        Assert.Equal("pause2", Scene);
    }

    [Fact]
    public void ThornsPatrolAndTheBladeTurns()
    {
        Enter("thorns");
        Type("frames 16");
        Assert.Equal(new Vector3(-6, 8, 0), Pos("thorn"));
        Assert.Equal(new Vector3(10, -4, 0), Pos("saw"));
        // Vector3 == allows a 1e-5 difference, so exact-looking expectations survive float error.
        Assert.Equal(new Vector3(1, 0, 0), Obj("saw").transform.up);
        Assert.Equal(-7.4f, Pos("spike").y, 3);
        Type("frames 43");
        Assert.Equal(new Vector3(-1, 0, 0), Obj("saw").transform.up);
        // (-0.766, 0.643) is (-sin 50°, cos 50°), the up vector for a z angle of 50 degrees.
        Assert.Equal(-0.766f, Obj("blade").transform.up.x, 3);
        Assert.Equal(0.643f, Obj("blade").transform.up.y, 3);
    }

    [Fact]
    public void RunnerScoresEveryFrameAndTheBackgroundScrolls()
    {
        Enter("runner");
        Type("frames 59");
        Assert.Equal("60", Label("score"));
        Assert.Equal(Time.time * 0.1f, Obj("background").GetComponent<Renderer>().material.mainTextureOffset.x, 3);
    }

    [Fact]
    public void PassingAColourRecoloursAndExtendsTheCourseAndAnotherColourEndsTheRun()
    {
        Enter("runner");
        Type("mouse 700 300", "frames 30");
        float x = Pos("head").x;
        // The seed fixes which colours are drawn, so the NotEqual below and the match in the next
        // test rely on seeds 2 and 1 with System.Random.
        Random.InitState(2);
        Type("touch colour");
        Color colour = ColourOf("colour");
        Assert.Equal(colour, ColourOf("head"));
        Assert.All(Body4.bodylist, segment => Assert.Equal(colour, segment.GetComponent<SpriteRenderer>().color));
        // The gate lands 15 units past the head's x at the moment of the touch, and the next
        // pickup lands 30 units past it.
        Assert.Equal(new Vector3(x + 15, 0, 0), Pos("gate"));
        Assert.Contains(Host.objects, go => go.name == "colour(Clone)" && go.transform.position == new Vector3(x + 30, 0, 0));
        Assert.NotEqual(colour, ColourOf("gate"));
        Type("touch gate");
        Assert.Equal(("patterns", 0f), (Scene, Time.timeScale));
        Enter("runner");
        Assert.Equal(100, Body4.bodylist.Count);
    }

    [Fact]
    public void AGateOfTheSameColourLetsTheRunnerPass()
    {
        Enter("runner");
        Random.InitState(1);
        Type("touch colour");
        Assert.Equal(ColourOf("head"), ColourOf("gate"));
        Type("touch gate", "frames 1");
        Assert.Equal(("runner", 1f), (Scene, Time.timeScale));
    }

    [Fact]
    public void ColourWallsAppearSlideAndAreReplaced()
    {
        Enter("colorwall");
        Assert.Equal(new[] { 3f, 0f, -3f }, Host.objects.Where(go => go.name == "wall(Clone)").Select(go => go.transform.position.y));
        Assert.Equal(9.9f, Pos("wall").x, 3);
        GameObject first = Obj("wall");
        // Forty-nine frames move the first wall from about 9.9 to 5, and 51 more move it to 0.
        // After 60 more it is destroyed, and a replacement keeps the count at three walls.
        Type("frames 49");
        Assert.Equal(5f, first.transform.position.x, 3);
        Type("frames 51");
        Assert.Equal(0f, first.transform.position.x, 3);
        Type("frames 60");
        // Object's == treats a destroyed object as null even though the reference is still held.
        Assert.True(first == null);
        Assert.Equal(3, Count("wall"));
        GameObject second = Obj("wall");
        Type("frames 44");
        Assert.Equal(5f, second.transform.position.x, 3);
    }

    [Fact]
    public void FoodAddsAndColourWallsCutSegmentsUntilTheTrailIsEmpty()
    {
        Enter("colorwall");
        Type("touch food", "frames 1");
        int grown = Count("body");
        Assert.True(grown > 10);
        // The score is 10 for each segment past the starting ten, so 14 segments show 40.
        Assert.Equal((10 * (grown - 10)).ToString(), Label("score"));
        float x = Pos("head").x;
        Type("touch wall");
        // A wall touch leaves two walls and moves the ground to the head's x plus 28, at y 0.165.
        Assert.Equal((2, new Vector3(x + 28, 0.165f, 0)), (Count("wall"), Pos("ground")));
        Assert.True(Count("body") < grown);
        Type("frames 1");
        Assert.Equal((10 * (Count("body") - 10)).ToString(), Label("score"));
        // The loop is bounded at 200 rounds and ends once the scene changes, which must be to
        // pause3.
        for (int i = 0; i < 200 && Scene == "colorwall"; i++)
        {
            Type("touch wall", "frames 10");
        }
        Assert.Equal("pause3", Scene);
    }
}
