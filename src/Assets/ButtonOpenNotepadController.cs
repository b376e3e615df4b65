using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonOpenNotepadController: MonoBehaviour
{
    public Button open_notepad;
    public GameObject notepad;
   
    // Start is called before the first frame update
    void Start()
    {
       // Reactivates the same notepad object, so earlier text is still there.
       open_notepad.onClick.AddListener(ButtonClicked);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void ButtonClicked() {
        notepad.gameObject.SetActive(true);
    }
}
