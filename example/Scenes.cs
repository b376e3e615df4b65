/*
 * Builds each scene's objects in code, for Program.Start to file under build indices 0 to 2. Each
 * new GameObject joins Player.objects, and each controller gets its public fields set to the
 * objects it works with. Paint gives an object the first material, in name order, of the files
 * under Resources/Materials whose names begin with its set tag, such as "[Clock]".
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// The scenes by build index, placed and wired in code as Unity's scene files would hold them.
public static class Scenes {
    // 0: the start screen.
    public static void Start() {
        var start = Button("Start");
        var load = start.gameObject.AddComponent<GeneralLoadSceneController>();
        load.button = start;
        load.sceneID = 1;
        var exit = Button("Exit");
        exit.gameObject.AddComponent<ButtonExitController>().exit_button = exit;
    }

    // 1: the desk.
    public static void Desk() {
        var look = Place("Camera Look Point", 0, 0.8f, 0.2f);
        var camera = Place("Main Camera", 0, 1.6f, -1.2f);
        // The camera starts at the same spot as Camera Position 1, and LookAt runs only after both
        // objects are placed, since it reads their positions.
        camera.transform.LookAt(look.transform.position);
        var lens = camera.AddComponent<Camera>();
        var view = camera.AddComponent<CameraController>();
        view.target_position1 = Place("Camera Position 1", 0, 1.6f, -1.2f).transform;
        view.target_position2 = Place("Camera Position 2", 0, 2.2f, -0.2f).transform;
        view.target_position3 = Place("Camera Position 3", 1.2f, 1.4f, -0.6f).transform;
        view.target_look = look.transform;
        view.transform_speed = 5;

        var clock = Place("ClockBase", -0.5f, 0.9f, 0.3f);
        Paint(clock, "[Clock]");
        clock.AddComponent<ClockBaseController>();
        // The hands are children of the clock, a little in front of its face. DeskTests expects
        // speed 6 to turn the minute hand 12 degrees in 2 seconds, so the hour hand's 0.5 keeps a
        // clock's 1 to 12 ratio.
        Place("Hour Hand", 0, 0, -0.02f, clock.transform).AddComponent<ClockHandsController>().speed = 0.5f;
        Place("Minute Hand", 0, 0, -0.03f, clock.transform).AddComponent<ClockHandsController>().speed = 6;

        var calendar = Place("Calendar", 0.5f, 0.85f, 0.3f);
        var days = calendar.AddComponent<CanlendarController>();
        days.mesh_renderer = Paint(calendar, "[Calendar]");
        days.rotation_speed = 5;
        var page = Place("Calendar Canvas", 0, 0, -0.01f, calendar.transform);
        days.month = Text("Month", "Month", page.transform);
        // Days 1 to 28, each followed by a space, as "1 2 … 28 ". DeskTests expects the text to
        // end with this month's days past 28 once the scene runs.
        days.day = Text("Day", string.Concat(Enumerable.Range(1, 28).Select(d => d + " ")), page.transform);

        var book = Place("Book", 0, 0.8f, 0.2f);
        Paint(book, "[Book]");
        book.AddComponent<BookController>();
        var ball = Place("PaperBall", 0.3f, 0.8f, -0.2f);
        // The ball gets a renderer with no materials, so show prints no material for it.
        ball.AddComponent<MeshRenderer>();
        var crumple = ball.AddComponent<PaperBallController>();
        crumple.cam = lens;
        crumple.rotation_speed = 5;
        Place("Pen", -0.2f, 0.8f, -0.1f).AddComponent<PenController>().rotation_speed = 5;

        var notepad = new GameObject("Notepad");
        var pad = notepad.AddComponent<NotepadController>();
        // The RectTransform replaces the plain Transform, so it is added before the position is
        // set and before the text child is placed. A child placed earlier would hang under the
        // replaced transform and would not be found among the notepad's children.
        pad.parentWindow = notepad.AddComponent<RectTransform>();
        pad.parentWindow.localPosition = new Vector3(20.7f, -25.8f, 0);
        pad.notepad = Text("Text", "Write your notes here...", notepad.transform);
        // It is deactivated last, so the notepad starts hidden and GameObject.Find does not see
        // it. Its scripts are not started while it is inactive.
        notepad.SetActive(false);

        var menu = Button("Menu").gameObject.AddComponent<ButtonMenuController>();
        menu.menu = menu.GetComponent<Button>();
        menu.toggle_objects_button = Button("Arrange Table", "arrange\ntable: OFF");
        menu.toggle_objects_button.gameObject.AddComponent<ButtonToggleController>().toggle_objects_button = menu.toggle_objects_button;
        menu.rotate_objects_button = Button("Rotate Objects", "Rotate\nObjects: OFF");
        menu.rotate_objects_button.gameObject.AddComponent<ButtonRotateController>().rotate_objects_button = menu.rotate_objects_button;
        menu.color_button = Button("Color");
        menu.color_button.gameObject.AddComponent<ButtonColoringController>().change_color_button = menu.color_button;
        menu.open_notepad = Button("Open Notepad");
        var open = menu.open_notepad.gameObject.AddComponent<ButtonOpenNotepadController>();
        open.open_notepad = menu.open_notepad;
        open.notepad = notepad;
        menu.close_notepad = Button("Close Notepad");
        var close = menu.close_notepad.gameObject.AddComponent<ButtonCloseNotepadController>();
        close.close_notepad = menu.close_notepad;
        close.notepad = notepad;
        menu.notepab_fullscreen_button = Button("Full Screen");
        // These two buttons call the notepad's methods directly through onClick, with no
        // controller of their own.
        menu.notepab_fullscreen_button.onClick.AddListener(pad.fullScreen);
        menu.notepab_windowed_button = Button("Windowed");
        menu.notepab_windowed_button.onClick.AddListener(pad.windowed);
        menu.exit_button = Button("Exit");
        menu.exit_button.gameObject.AddComponent<ButtonExitController>().exit_button = menu.exit_button;
    }

    // 2: choosing a desk object's colour.
    public static void Color() {
        var shown = Place("Object Parent", 0, 0.8f, 0);
        shown.AddComponent<CanvasObjectController>();
        // Each pair is a desk object's name and its material set. The names match the desk's
        // objects, which ColorTests compares after Confirm.
        foreach (var (name, set) in new[] { ("ClockBase", "[Clock]"), ("Calendar", "[Calendar]"), ("Book", "[Book]") }) {
            var item = Place(name, 0, 0, 0, shown.transform);
            Paint(item, set);
            var colors = item.AddComponent<ChangeColorMainController>();
            colors.current_object_name = set;
            colors.current_object = item;
            // All three items start inactive, and each gets its own chooser button named "Button -
            // " plus the object's name.
            item.SetActive(false);
            var choose = Button("Button - " + name);
            var chooser = choose.gameObject.AddComponent<ButtonsController>();
            chooser.self = choose;
            chooser.target = item;
        }
        foreach (var name in new[] { "Next", "Previous" }) {
            var step = Button(name);
            // Next and Previous share one controller type, and each holds its own Button.
            step.gameObject.AddComponent<ButtonSelectionController>().button = step;
        }
        var confirm = Button("Confirm");
        confirm.gameObject.AddComponent<ButtonConfirmController>().confirm_button = confirm;
        var cancel = Button("Cancel");
        cancel.gameObject.AddComponent<ButtonCancelController>().cancel_button = cancel;
    }

    static GameObject Place(string name, float x, float y, float z, Transform parent = null) {
        var placed = new GameObject(name);
        placed.transform.SetParent(parent);
        placed.transform.localPosition = new Vector3(x, y, z);
        return placed;
    }

    // A renderer holding the first material of the object's set.
    static MeshRenderer Paint(GameObject painted, string set) {
        var renderer = painted.AddComponent<MeshRenderer>();
        // Materials come in ordinal name order, are filtered by prefix, and only the first is
        // kept: with files "[Clock] Black" and "[Clock] Silver", the clock gets Black. No match
        // gives an empty array.
        renderer.materials = Resources.LoadAll("Materials").Where(m => m.name.StartsWith(set)).Cast<Material>().Take(1).ToArray();
        return renderer;
    }

    static Button Button(string name, string label = null) {
        var button = new GameObject(name).AddComponent<Button>();
        if (label != null) Text("Text", label, button.transform);
        return button;
    }

    static TextMeshProUGUI Text(string name, string text, Transform parent) {
        var label = Place(name, 0, 0, 0, parent).AddComponent<TextMeshProUGUI>();
        label.text = text;
        return label;
    }
}
