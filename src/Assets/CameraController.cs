/*
 * Moves the camera between three stored viewpoints with F1 and F2 and keeps it aimed at a fixed
 * look target. F1 swaps between positions 1 and 2, and F2 swaps between positions 2 and 3. Each
 * key works only when the current target is one of its pair. Setting toggled starts an eased move
 * toward the target that runs until the camera arrives.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {
    public Transform target_position1;
    public Transform target_position2;
    public Transform target_position3;
    private Transform target;
    public float transform_speed;
    public Transform target_look;
    public bool toggled;

    // Start is called before the first frame update
    void Start() {
        target = target_position1.transform;
    }

    // Update is called once per frame
    void Update() {
        if ((target.position == target_position1.transform.position || target.position == target_position2.transform.position) && Input.GetKeyDown(KeyCode.F1)) {
            toggled = true;
            if (target == target_position1.transform) {
                target = target_position2.transform;
            }
            else {
                target = target_position1.transform;
            }
        }
        else if ((target.position == target_position2.transform.position || target.position == target_position3.transform.position) && Input.GetKeyDown(KeyCode.F2)) {
            toggled = true;
            if (target == target_position2.transform) {
                target = target_position3.transform;
            }
            else {
                target = target_position2.transform;
            }
        }

        if (toggled) {
            var currentTarget = target.position;
            // Each frame covers the fraction speed×deltaTime of the remaining gap, e.g.
            // 5×0.02=0.1, so the motion slows near the end.
            var newpos = Vector3.Lerp(transform.position, currentTarget, transform_speed * Time.deltaTime);
            transform.position = newpos;
            transform.LookAt(target_look.position);
            // Vector3 equality is approximate, which lets the eased approach finish and clear
            // toggled.
            if (transform.position == currentTarget) {
                toggled = false;
            }
        }
    }

    void FixedUpdate() {

    }

}
