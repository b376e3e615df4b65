/*
 * While rotate mode is on, dragging spins the pen about its vertical axis in proportion to
 * horizontal mouse movement.
 */
using UnityEngine;

public class PenController : MonoBehaviour
{
    public float rotation_speed;
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }

    private void OnMouseDrag() {
        if (FindObjectOfType<ButtonRotateController>() && FindObjectOfType<ButtonRotateController>().getEnableRotate()) {
            transform.Rotate(0, rotation_speed * Input.GetAxis("Mouse X"), 0);
        }
    }
}
