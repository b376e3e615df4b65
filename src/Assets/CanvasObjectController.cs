using UnityEngine;

public class CanvasObjectController : MonoBehaviour {
    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Spins at 80 degrees per second about Y regardless of frame rate.
        transform.Rotate(0, 80 * Time.deltaTime, 0);
    }


}
