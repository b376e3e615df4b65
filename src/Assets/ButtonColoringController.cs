/*
 * Each click flips a flag, and Update loads scene 2 on every frame in which the flag is true.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonColoringController : MonoBehaviour {
    private bool changeColor;
    public Button change_color_button;

    // Start is called before the first frame update
    void Start() {
        change_color_button.onClick.AddListener(ButtonClicked);
    }

    // Update is called once per frame
    void Update() {
        if (changeColor) {
            moveToScene(2);
        }
    }

    void ButtonClicked() {
        if (changeColor) {
            changeColor = false;
        }
        else {
            changeColor = true;
        }

        Debug.Log("Color changing:" + changeColor);
    }

    /// <summary>
    /// Loads by build index, so sceneID must match a scene in the build settings.
    /// </summary>
    public void moveToScene(int sceneID) {
        SceneManager.LoadScene(sceneID);
    }
}
