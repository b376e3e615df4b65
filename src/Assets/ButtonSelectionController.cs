/*
 * Routes Next and Previous clicks to the colour cycler of whichever showcased object is in the
 * scene. The button's own name sets the direction, so one script serves both buttons, and any
 * other name does nothing. Objects are checked in a fixed order, ClockBase, then Calendar, then
 * Book, and only the first one found is changed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSelectionController : MonoBehaviour {
    public Button button;
    private ChangeColorMainController clock;
    private ChangeColorMainController calendar;
    private ChangeColorMainController book;

    // Start is called before the first frame update
    void Start() {
        button.onClick.AddListener(ButtonClicked);
    }

    // Update is called once per frame
    void Update() {

    }

    void ButtonClicked() {
        if (button.name == "Next") {
            // GameObject.Find returns only active objects, so an inactive ClockBase is passed over
            // and the search moves on to Calendar.
            if (GameObject.Find("ClockBase")) {
                clock = GameObject.Find("ClockBase").GetComponent<ChangeColorMainController>();
                clock.NextColor();
            }
            else if (GameObject.Find("Calendar")) {
                calendar = GameObject.Find("Calendar").GetComponent<ChangeColorMainController>();
                calendar.NextColor();
            }
            else if (GameObject.Find("Book")) {
                book = GameObject.Find("Book").GetComponent<ChangeColorMainController>();
                book.NextColor();
            }
        }
        else if (button.name == "Previous") {
            if (GameObject.Find("ClockBase")) {
                clock = GameObject.Find("ClockBase").GetComponent<ChangeColorMainController>();
                clock.PreviousColor();
            }
            else if (GameObject.Find("Calendar")) {
                calendar = GameObject.Find("Calendar").GetComponent<ChangeColorMainController>();
                calendar.PreviousColor();
            }
            else if (GameObject.Find("Book")) {
                book = GameObject.Find("Book").GetComponent<ChangeColorMainController>();
                book.PreviousColor();
            }
        }
    }

}
