using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonCloseNotepadController: MonoBehaviour
{
    public Button close_notepad;
    public GameObject notepad;
   
    // Start is called before the first frame update
    void Start()
    {
       // Hides the notepad object without destroying it, so its text remains when reopened.
       close_notepad.onClick.AddListener(ButtonClicked);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void ButtonClicked() {
        notepad.gameObject.SetActive(false);
    }
}
