using UnityEngine;

public class posuvanie_skript : MonoBehaviour
{
    public float rychlost;
    Rigidbody rb;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        // Velocity is overwritten each physics step, so collisions never slow the platform down.
        rb.velocity = Vector3.right * rychlost;
    }
}
