/*
 * Holds the on or off state of rotate mode, which each click flips while relabelling the button to
 * show the new state. Drag handlers on scene objects read the state through getEnableRotate.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ButtonRotateController : MonoBehaviour {
    private bool canRotate;
    public Button rotate_objects_button;

    // Start is called before the first frame update
    void Start() {
        rotate_objects_button.onClick.AddListener(ButtonClicked);
    }

    // Update is called once per frame
    void Update() {

    }

    void ButtonClicked() {
        if (canRotate is true) {
            rotate_objects_button.GetComponentInChildren<TextMeshProUGUI>().text = "Rotate\nObjects: OFF";
            canRotate = false;
        }
        else {
            rotate_objects_button.GetComponentInChildren<TextMeshProUGUI>().text = "Rotate\nObjects: ON";
            canRotate = true;
        }

        Debug.Log("Objects Ratate:" + canRotate);
    }

    /// <summary>
    /// Returns false until the first click, so rotation starts off.
    /// </summary>
    public bool getEnableRotate() {
        return canRotate;
    }
}
