using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonCancelController: MonoBehaviour
{
    public Button cancel_button;

    // Start is called before the first frame update
    void Start()
    {
       // Clears the pending selection so a cancelled choice can't be applied after returning to
       // scene 1.
       cancel_button.onClick.AddListener(ButtonClicked);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void ButtonClicked() {
        ButtonsController.object_name = "";
        ChangeColorMainController.selected_texture = null;
        SceneManager.LoadScene(1);
    }
}
