using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GeneralLoadSceneController: MonoBehaviour
{
    /// <summary>
    /// sceneID is a build index and must exist in the build settings.
    /// </summary>
    public Button button;
    public int sceneID;
   
    // Start is called before the first frame update
    void Start()
    {
       button.onClick.AddListener(ButtonClicked);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void ButtonClicked() {
        SceneManager.LoadScene(sceneID);
    }
}
