using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonConfirmController : MonoBehaviour {
    public Button confirm_button;
    public static bool confirmed;

    // Start is called before the first frame update
    void Start() {
        // Pairs with the static flag below.
        confirm_button.onClick.AddListener(ButtonClicked);
    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// The flag is static, so it survives the load of scene 1, where object controllers consume it.
    /// </summary>
    void ButtonClicked() {
        confirmed = true;
        SceneManager.LoadScene(1);
    }
}
