/*
 * Plays from the start screen into the desk and checks the menu, arrange, rotate, calendar, clock,
 * camera, notepad and exit through typed commands. GameObject.Find sees only active objects, so a
 * null result means the object is absent or inactive.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class DeskTests : PlayTest {
    /// <summary>
    /// Returns the text of the first TextMeshProUGUI on the button or, failing that, under its
    /// active children.
    /// </summary>
    static string Label(string button) => Find(button).transform.GetComponentInChildren<TextMeshProUGUI>().text;

    static bool Shown(string name) => Find(name).GetComponent<Renderer>().enabled;

    [Fact]
    public void MenuShowsAndHidesItsEightButtons() {
        string[] eight = { "Arrange Table", "Rotate Objects", "Color", "Open Notepad", "Close Notepad", "Full Screen", "Windowed", "Exit" };
        Type("click Start");
        Assert.All(eight, name => Assert.Null(Find(name)));
        Type("click Menu");
        Assert.All(eight, name => Assert.NotNull(Find(name)));
        Type("click Menu");
        Assert.All(eight, name => Assert.Null(Find(name)));
    }

    [Fact]
    public void ArrangeTableHidesAndShowsTheClickedObjectOnlyWhenOn() {
        string[] objects = { "Book", "Calendar", "PaperBall" };
        Type("click Start", "click Menu", "click Book");
        Assert.True(Shown("Book"));

        Type("click Arrange Table");
        Assert.Equal("arrange\ntable: ON", Label("Arrange Table"));
        Type(objects.Select(name => "click " + name).ToArray());
        Assert.All(objects, name => Assert.False(Shown(name)));
        Assert.Null(Find("Month"));
        Type(objects.Select(name => "click " + name).ToArray());
        Assert.All(objects, name => Assert.True(Shown(name)));
        Assert.NotNull(Find("Day"));
    }

    [Fact]
    public void RotateObjectsTurnsWhatIsDraggedOnlyWhenOn() {
        Type("click Start", "click Menu", "drag Pen 10 0");
        Assert.Equal(Quaternion.identity, Find("Pen").transform.rotation);

        Type("click Rotate Objects", "drag Pen 10 0", "drag Calendar 2 0", "drag PaperBall 3 0");
        Assert.Equal("Rotate\nObjects: ON", Label("Rotate Objects"));
        // Turns are mouse X times rotation_speed 5 about world up: 10 gives 50 degrees for the pen
        // and 2 gives 10 for the calendar, compared at two decimals.
        Assert.Equal(Quaternion.AngleAxis(50, new Vector3(0, 1, 0)).ToString(), Find("Pen").transform.rotation.ToString());
        Assert.Equal(Quaternion.AngleAxis(10, new Vector3(0, 1, 0)).ToString(), Find("Calendar").transform.rotation.ToString());
        // 15 degrees about an axis square to the line from the camera to the ball.
        var ball = Find("PaperBall").transform.rotation;
        var view = Find("PaperBall").transform.position - Find("Main Camera").transform.position;
        // A unit quaternion's w is cos(angle/2), so 2·acos(w) in degrees must equal 15, the ball's
        // 3 × 5, to three places.
        Assert.Equal(15, 2 * Math.Acos(ball.w) * 180 / Math.PI, 3);
        // The vector part lies along the turn's axis, so a zero dot product with the
        // camera-to-ball line makes the axis square to it.
        Assert.Equal(0, ball.x * view.x + ball.y * view.y + ball.z * view.z, 5);
    }

    [Fact]
    public void CalendarShowsThisMonthAndItsDaysPast28() {
        Type("click Start");
        var now = DateTime.Now;
        // Counts the days after 28 in the current month: 31 days gives 29, 30, 31, while February
        // of a common year gives none, so the text ends "27 28 ".
        var past28 = Enumerable.Range(29, DateTime.DaysInMonth(now.Year, now.Month) - 28);
        Assert.Equal(now.ToString("MMMM"), Find("Month").GetComponent<TextMeshProUGUI>().text);
        Assert.EndsWith("27 28 " + string.Concat(past28.Select(day => day + " ")), Find("Day").GetComponent<TextMeshProUGUI>().text);
    }

    [Fact]
    public void ClockHandsTurnBySpeedTimesTime() {
        Type("click Start");
        var hand = Find("Minute Hand").transform;
        var before = hand.localRotation;
        Type("wait 2");
        // Two seconds are 100 frames, and 6 degrees a second gives 12 about −x, applied after the
        // starting local rotation.
        Assert.Equal((before * Quaternion.AngleAxis(6 * 2, Vector3.left)).ToString(), hand.localRotation.ToString());
    }

    [Fact]
    public void CameraMovesBetweenItsViewpointsTurnedToThePointItLooksAt() {
        // Three seconds, 150 frames, let the move settle within the 1e-5 tolerance of ==.
        Type("click Start", "key F1", "wait 3");
        var camera = Find("Main Camera").transform;
        Assert.True(camera.position == Find("Camera Position 2").transform.position);
        var look = Find("Camera Look Point").transform.position - camera.position;
        var q = camera.rotation;
        // The third column of the rotation matrix: q applied to +z, the camera's forward.
        var forward = new Vector3(2 * (q.x * q.z + q.w * q.y), 2 * (q.y * q.z - q.w * q.x), 1 - 2 * (q.x * q.x + q.y * q.y));
        // A zero cross product with a positive dot product means forward points straight at the
        // look point.
        Assert.True(Vector3.Cross(forward, look) == new Vector3(0, 0, 0) && forward.x * look.x + forward.y * look.y + forward.z * look.z > 0);

        Type("key F2", "wait 3", "key F1", "wait 3");
        Assert.True(camera.position == Find("Camera Position 3").transform.position);
        Type("key F2", "wait 3");
        Assert.True(camera.position == Find("Camera Position 2").transform.position);
    }

    [Fact]
    public void NotepadTakesKeysOnlyWhileOpenAndSizesItsWindow() {
        Type("click Start", "click Menu", "click Open Notepad");
        var window = Find("Notepad").transform;
        var text = window.GetComponentInChildren<TextMeshProUGUI>();
        Type("key Backspace");
        // With the placeholder showing, one Backspace leaves the text empty.
        Assert.Equal("", text.text);
        Type("type hello", "key Return", "type you", "key Backspace");
        // Input clears after each command's frame, so Return adds one newline and Backspace drops
        // one character of "you".
        Assert.Equal("hello\nyo", text.text);

        Type("click Full Screen");
        Assert.Equal((new Vector3(2.50245f, 1.66f, 1.66f), new Vector3(50f, -50.2f, 0f)), (window.localScale, window.localPosition));
        Type("click Windowed");
        Assert.Equal((new Vector3(1f, 1f, 1f), new Vector3(20.7f, -25.8f, 0f)), (window.localScale, window.localPosition));

        Type("click Close Notepad", "type more");
        Assert.Null(Find("Notepad"));
        Assert.Equal("hello\nyo", text.text);
    }

    [Fact]
    public void ExitInTheMenuQuits() {
        Type("click Start", "click Menu", "click Exit");
        Assert.True(Player.quit);
    }
}
