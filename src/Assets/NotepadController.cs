/*
 * Turns keyboard input into the notepad's text and switches its window between two preset layouts.
 * The first key press clears the preset text. After that, Backspace removes the last character,
 * Return adds a newline, and any other key appends Input.inputString. fullScreen and windowed set
 * fixed scale and position values on the parent window.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class NotepadController : MonoBehaviour {

    public TextMeshProUGUI notepad;
    private bool preSet = true;
    private float size = 3;
    public RectTransform parentWindow;
    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        if (Input.anyKeyDown) {
            if (preSet) {
                notepad.text = "";
                preSet = false;
            }
            if (Input.GetKeyDown(KeyCode.Backspace)) {
                // The check keeps Substring from getting a length of -1 on empty text.
                if (notepad.text.Length > 0) {
                    notepad.text = notepad.text.Substring(0, (notepad.text.Length - 1));
                }
            }
            else if (Input.GetKeyDown(KeyCode.Return)) {
                notepad.text += "\n";
            }
            else {
                notepad.text += Input.inputString;
            }


        }
    }

    public void fullScreen() {
        parentWindow.GetComponent<RectTransform>().localScale = new Vector3(2.50245f, 1.66f, 1.66f);
        parentWindow.GetComponent<RectTransform>().localPosition = new Vector3(50f, -50.2f, 0f);
    }

    public void windowed() {
        parentWindow.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
        parentWindow.GetComponent<RectTransform>().localPosition = new Vector3(20.7f, -25.8f, 0f);
    }
}
