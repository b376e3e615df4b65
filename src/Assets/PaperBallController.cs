/*
 * A click while arrange mode is on hides or shows the paper ball, and a drag while rotate mode is
 * on turns it freely. The drag rotates about axes built from the camera rather than the ball, so
 * the ball follows the mouse's screen directions.
 */
using UnityEngine;

public class PaperBallController : MonoBehaviour {
    public Renderer rend;
    private bool render_state;
    public float rotation_speed;
    public Camera cam;
    // Start is called before the first frame update
    void Start() {
        rend = GetComponent<Renderer>();
        render_state = true;
    }

    // Update is called once per frame
    void Update() {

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

    private void OnMouseDrag() {
        if (FindObjectOfType<ButtonRotateController>() && FindObjectOfType<ButtonRotateController>().getEnableRotate()) {
            float rotationAmountX = Input.GetAxis("Mouse X") * rotation_speed;
            float rotationAmountY = Input.GetAxis("Mouse Y") * rotation_speed;

            // Crossing camera up with the camera-to-ball direction gives a sideways axis, and
            // crossing that direction with the sideways axis gives an up axis perpendicular to
            // both.
            Vector3 cameraRight = Vector3.Cross(cam.transform.up, transform.position - cam.transform.position);
            Vector3 cameraUp = Vector3.Cross((transform.position - cam.transform.position), cameraRight);
            // Premultiplying applies the rotation about these world axes, not the ball's local
            // ones.
            transform.rotation = Quaternion.AngleAxis(-rotationAmountX, cameraUp) * transform.rotation;
            transform.rotation = Quaternion.AngleAxis(rotationAmountY, cameraRight) * transform.rotation;

        }
    }
}
