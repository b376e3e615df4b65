/*
 * Holds the on or off state of arrange mode, which each click flips while rewriting the button
 * label to match. Click handlers on the book, calendar and paper ball read it through
 * getEnableToggle before they hide or show themselves.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ButtonToggleController : MonoBehaviour {
    private bool canToggle;
    public Button toggle_objects_button;

    // Start is called before the first frame update
    void Start() {
        toggle_objects_button.onClick.AddListener(ButtonClicked);
    }

    // Update is called once per frame
    void Update() {

    }

    void ButtonClicked() {
        if (canToggle is true) {
            toggle_objects_button.GetComponentInChildren<TextMeshProUGUI>().text = "arrange\ntable: OFF";
            canToggle = false;
        }
        else {
            toggle_objects_button.GetComponentInChildren<TextMeshProUGUI>().text = "arrange\ntable: ON";
            canToggle = true;
        }

        Debug.Log("Objects Clickable:" + canToggle);
    }

    /// <summary>
    /// Returns false until the first click.
    /// </summary>
    public bool getEnableToggle() {
        return canToggle;
    }

}
