using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the program from scene 0 with the commands that a user types; the statics that outlive a scene start clean.
public abstract class PlayTest {
    /// <summary>
    /// Parallel runs are off because every test shares Player's static objects and input. Start
    /// plays scene 0 afresh.
    /// </summary>
    protected PlayTest() {
        Player.quit = false;
        ButtonConfirmController.confirmed = false;
        ButtonsController.object_name = null;
        ChangeColorMainController.selected_texture = null;
        Program.Start();
    }

    protected static void Type(params string[] lines) {
        foreach (var line in lines) Program.Command(line);
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
}
