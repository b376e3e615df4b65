/*
 * Applies a confirmed material to this object's first material slot, and lets clicks hide or show
 * the object. Update reads the static confirm flag and the object name stored by the selection
 * buttons. Only the object whose name matches acts on the flag, and it then clears the flag so the
 * swap happens once. OnMouseDown flips visibility only while the toggle button's arrange mode is
 * on.
 */
using UnityEngine;

public class BookController : MonoBehaviour {
    public Renderer rend;
    private bool render_state;
    private MeshRenderer mesh_renderer;
    private Material[] mat;

    // Start is called before the first frame update
    void Start() {
        rend = GetComponent<Renderer>();
        render_state = true;
    }

    // Update is called once per frame
    void Update() {
        if (ButtonConfirmController.confirmed && gameObject.name == ButtonsController.object_name) {
            mesh_renderer = GameObject.Find(ButtonsController.object_name).GetComponent<MeshRenderer>();
            mat = mesh_renderer.materials;
            Debug.Log(ButtonsController.object_name);
            Debug.Log(mat[0]);
            // Only slot 0 is replaced; the other materials keep their values when the array is
            // written back below.
            mat[0] = ChangeColorMainController.selected_texture;
            Debug.Log(mat[0]);
            GameObject.Find(ButtonsController.object_name).GetComponent<MeshRenderer>().materials = mat;
            Debug.Log(GameObject.Find(ButtonsController.object_name).GetComponent<MeshRenderer>().materials);
            ButtonConfirmController.confirmed = false;
        }
    }

    private void OnMouseDown() {
        if (FindObjectOfType<ButtonToggleController>() && FindObjectOfType<ButtonToggleController>().getEnableToggle()) {
            if (render_state is true) {
                render_state = false;
            }
            else {
                render_state = true;
            }
            rend.enabled = render_state;
        }
    }

}
