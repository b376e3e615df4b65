/*
 * Fills the calendar's month label and day row from the current date, and applies a confirmed
 * material the same way the other showcased objects do. A click while arrange mode is on hides or
 * shows both the mesh and its first child. A drag while rotate mode is on spins the calendar about
 * its vertical axis by horizontal mouse movement.
 */
using System;
using UnityEngine;
using TMPro;

public class CanlendarController : MonoBehaviour {
    public TextMeshProUGUI month = new TextMeshProUGUI();
    public TextMeshProUGUI day = new TextMeshProUGUI();
    public MeshRenderer mesh_renderer;
    private bool render_state;
    public float rotation_speed;
    private Material[] mat;

    // Start is called before the first frame update
    void Start() {
        render_state = true;
        DateTime now = DateTime.Now;
        month.text = now.ToString("MMMM");

        int numDays = DateTime.DaysInMonth(now.Year, now.Month);
        // Appends only the days after 28, e.g. a 31-day month adds "29 30 31 " and a 28-day
        // February adds nothing.
        for (int i = 1; i <= (numDays - 28); i++) {
            day.text += (i + 28).ToString() + " ";
        }
    }

    // Update is called once per frame
    void Update() {
        if (ButtonConfirmController.confirmed && gameObject.name == ButtonsController.object_name) {
            mat = mesh_renderer.materials;
            mat[0] = ChangeColorMainController.selected_texture;
            gameObject.GetComponent<MeshRenderer>().materials = mat;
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
            mesh_renderer.enabled = render_state;
            // Child 0 is toggled with the mesh, so the object needs at least one child.
            gameObject.transform.GetChild(0).gameObject.SetActive(render_state);
        }
    }

    private void OnMouseDrag() {
        if (FindObjectOfType<ButtonRotateController>() && FindObjectOfType<ButtonRotateController>().getEnableRotate()) {
            transform.Rotate(0, rotation_speed * Input.GetAxis("Mouse X"), 0);
        }
    }

}
