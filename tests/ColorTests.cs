/*
 * Checks the colour scene. Each test's constructor goes from the start screen through the desk
 * menu's Color button and runs one more frame. The checks then read which children of Object
 * Parent are active and which material each object's renderer holds first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ColorTests : PlayTest {
    public ColorTests() => Type("click Start", "click Menu", "click Color", "wait 0.02");

    static string Material(string name) => Find(name).GetComponent<MeshRenderer>().materials[0].name;

    [Fact]
    public void ColorInTheMenuLoadsTheColorScene() {
        Assert.NotNull(Find("Object Parent"));
        Assert.Null(Find("Menu"));
    }

    [Fact]
    public void ChoosingAnObjectShowsItAloneAndTurnsIt() {
        Type("click Button - Calendar");
        var shown = Find("Object Parent").transform;
        Assert.Equal(new[] { "Calendar" }, shown.Cast<Transform>().Where(child => child.gameObject.activeSelf).Select(child => child.name));
        var before = shown.rotation.ToString();
        Type("wait 1");
        // Rotations are compared as two-decimal text, so 50 frames must turn the parent visibly.
        Assert.NotEqual(before, shown.rotation.ToString());
    }

    [Fact]
    public void NextAndPreviousStepThroughTheShownObjectsSetBothWaysRound() {
        Type("click Next", "click Previous");
        var all = Find("Object Parent").transform.Cast<Transform>().Select(child => child.GetComponent<MeshRenderer>().materials[0].name);
        // Stepping before anything is chosen changes no object's material.
        Assert.Equal(new[] { "[Clock] Black", "[Calendar] Blue", "[Book] Brown" }, all);

        Type("click Button - Calendar", "click Previous");
        // Previous from Blue, the first in name order, gives White, so stepping wraps round the
        // set.
        Assert.Equal("[Calendar] White", Material("Calendar"));
        Type("click Next");
        Assert.Equal("[Calendar] Blue", Material("Calendar"));
        Type("click Next");
        Assert.Equal("[Calendar] Red", Material("Calendar"));
    }

    [Fact]
    public void ConfirmGivesTheChosenMaterialToTheDeskObjectOnly() {
        Type("click Button - ClockBase", "click Next", "click Confirm");
        Assert.NotNull(Find("Menu"));
        // Only the chosen clock takes Silver, the material after Black.
        Assert.Equal(new[] { "[Clock] Silver", "[Calendar] Blue", "[Book] Brown" }, new[] { "ClockBase", "Calendar", "Book" }.Select(Material));

        Type("click Menu", "click Color", "wait 0.02", "click Button - Book", "click Confirm");
        // Confirming a fresh choice with no step keeps the book's Brown.
        Assert.Equal("[Book] Brown", Material("Book"));
    }

    [Fact]
    public void CancelGoesBackToTheDeskWithItsMaterialsAsTheyWere() {
        Type("click Button - Book", "click Next", "click Cancel");
        Assert.NotNull(Find("Menu"));
        Assert.Equal(new[] { "[Clock] Black", "[Calendar] Blue", "[Book] Brown" }, new[] { "ClockBase", "Calendar", "Book" }.Select(Material));
    }
}
