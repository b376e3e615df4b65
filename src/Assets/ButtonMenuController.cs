/*
 * Shows and hides a group of eight menu buttons as one unit from a single menu button. Start hides
 * every button in the group, so the menu begins closed with status false. Each click flips status
 * and passes it to updateMenu, which sets every button's active state to match. The open and close
 * notepad buttons are both in the group, so they appear and disappear together.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonMenuController: MonoBehaviour
{   
    private bool status;
    public Button menu;
    public Button toggle_objects_button;
    public Button rotate_objects_button;
    public Button color_button;
    public Button open_notepad;
    public Button close_notepad;
    public Button notepab_fullscreen_button;
    public Button notepab_windowed_button;
    public Button exit_button;

    // Start is called before the first frame update
    void Start()
    {
        menu.onClick.AddListener(ButtonClicked);

        toggle_objects_button.gameObject.SetActive(false);
        rotate_objects_button.gameObject.SetActive(false);
        color_button.gameObject.SetActive(false);
        open_notepad.gameObject.SetActive(false);
        close_notepad.gameObject.SetActive(false);
        notepab_fullscreen_button.gameObject.SetActive(false);
        notepab_windowed_button.gameObject.SetActive(false);
        exit_button.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// First click turns status from false to true and shows the buttons; the next click hides them
    /// again.
    /// </summary>
    void ButtonClicked() {
        if (status is true) {
            status = false;
        }
        else {
            status = true;
        }
        updateMenu(status);
    }

    /// <summary>
    /// The parameter shadows the field, and the one caller passes the field itself, so the two
    /// always agree.
    /// </summary>
    void updateMenu(bool status) {
        toggle_objects_button.gameObject.SetActive(status);
        rotate_objects_button.gameObject.SetActive(status);
        color_button.gameObject.SetActive(status);
        open_notepad.gameObject.SetActive(status);
        close_notepad.gameObject.SetActive(status);
        notepab_fullscreen_button.gameObject.SetActive(status);
        notepab_windowed_button.gameObject.SetActive(status);
        exit_button.gameObject.SetActive(status);
    }
}
