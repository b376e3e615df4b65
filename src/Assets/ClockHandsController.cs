using UnityEngine;

public class ClockHandsController : MonoBehaviour {
    public float speed;

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Turns speed degrees per second about the local negative X axis.
        transform.Rotate(Vector3.left * Time.deltaTime * speed);
    }
}
