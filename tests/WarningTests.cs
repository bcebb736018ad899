/*
 * Runs the warning level alone and checks its two timed steps: the text appears at 5 s and the
 * menu loads at 10 s.
 */
using UnityEngine;
using Xunit;

public class WarningTests : Game
{
    [Fact]
    public void TheWarningShowsAtFiveSecondsAndTheMenuLoadsAtTen()
    {
        Host.Start(Levels.Warning);
        Host.Run(4.9f);
        Assert.False(Get("WarningText").activeSelf);
        Host.Run(0.2f);
        Assert.True(Get("WarningText").activeSelf);
        // GameObject.Find returns only active objects, so a null result means Warning is inactive
        // or gone once the text shows.
        Assert.Null(GameObject.Find("Warning"));
        Host.Run(5);
        Assert.NotNull(GameObject.Find("NewGame"));
        NoErrors();
    }
}
