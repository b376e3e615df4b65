/*
 * Checks the start screen's two buttons and what show and an unfound name print. Console output is
 * caught in a StringWriter, and the old writer is put back.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : PlayTest {
    [Fact]
    public void StartLoadsTheDeskAndExitQuits() {
        Type("click Start");
        Assert.Null(Find("Start"));
        Assert.NotNull(Find("Menu"));

        // Program.Start queues scene 0 again and runs its frame, bringing back the start screen's
        // Exit.
        Program.Start();
        Type("click Exit");
        Assert.True(Player.quit);
    }

    [Fact]
    public void ShowPrintsTheSceneAndANameThatNoActiveObjectHasIsSaid() {
        var console = System.Console.Out;
        var screen = new StringWriter();
        System.Console.SetOut(screen);
        // On the desk, Exit stays hidden until Menu is clicked, so clicking it only prints the
        // not-found line.
        Type("show", "click Start", "click Exit", "click Menu", "click Arrange Table", "show");
        System.Console.SetOut(console);
        Assert.StartsWith("Start | position (0.00, 0.00, 0.00)", screen.ToString());
        Assert.Contains("no active object named 'Exit'", screen.ToString());
        Assert.False(Player.quit);
        Assert.Contains("\n    Text | text \"arrange\\ntable: ON\" | position", screen.ToString());
        Assert.Contains("\nCalendar | material [Calendar] Blue | position (0.50, 0.85, 0.30)", screen.ToString());
    }
}
