using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Object picker. object_name is static and read by the object controllers.
/// </summary>
public class ButtonsController : MonoBehaviour {
    public Button self;
    public GameObject target;
    public static string object_name;
    // Start is called before the first frame update
    void Start() {
        self.onClick.AddListener(ButtonClicked);
    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// Hides every child of "Object Parent" and then shows the target, so only the target remains
    /// visible.
    /// </summary>
    void ButtonClicked() {
        foreach (Transform child in GameObject.Find("Object Parent").transform)
            child.gameObject.SetActive(false);
        target.SetActive(true);
        // Drops the first 9 characters of the button name. For example, a 14-character name yields
        // its last 5. A name shorter than 9 throws.
        object_name = self.name.Substring(9);
        // Seeds the selection with the current material, so confirming without cycling keeps it.
        ChangeColorMainController.selected_texture = target.GetComponent<MeshRenderer>().materials[0];
    }
}
