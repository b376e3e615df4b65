using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonExitController: MonoBehaviour
{
    public Button exit_button;
   
    // Start is called before the first frame update
    void Start()
    {
       // Application.Quit has no effect when running inside the editor.
       exit_button.onClick.AddListener(ButtonClicked);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void ButtonClicked() {
        Application.Quit();
    }
}
