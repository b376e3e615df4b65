/*
 * Once the confirm flag is set and this object's name matches the stored selection, puts the
 * chosen material into the clock base's first slot. It then clears the flag, so the flag is acted
 * on a single time.
 */
using UnityEngine;

public class ClockBaseController : MonoBehaviour {
    private MeshRenderer mesh_renderer;
    private Material[] mat;

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        if (ButtonConfirmController.confirmed && gameObject.name == ButtonsController.object_name) {
            mesh_renderer = gameObject.GetComponent<MeshRenderer>();
            mat = mesh_renderer.materials;
            Debug.Log(ButtonsController.object_name);
            Debug.Log(mat[0]);
            mat[0] = ChangeColorMainController.selected_texture;
            Debug.Log(mat[0]);
            gameObject.GetComponent<MeshRenderer>().materials = mat;
            Debug.Log(GameObject.Find(ButtonsController.object_name).GetComponent<MeshRenderer>().materials);
            ButtonConfirmController.confirmed = false;
        }
    }
}
