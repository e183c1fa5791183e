using UnityEngine;

public class SignalMovement : MonoBehaviour
{
    // Degrees from the spawn's facing: 0 ahead, 90 right, 180 back, 270 left.
    public float rotation;
    public float speed = 10f;

    // Update is called once per frame
    void Update()
    {
        transform.position += transform.rotation * (Quaternion.Euler(0, rotation, 0) * Vector3.forward) * speed * Time.deltaTime;
    }
}
