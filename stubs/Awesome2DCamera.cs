// Stand-in for Awesome2DCamera, the camera's script: keeps the camera at its place plus offset, and
// shakes it while shakeDuration lasts. Written from the game's calls.
using UnityEngine;

public class Awesome2DCamera : MonoBehaviour
{
    public Vector3 offset;
    public float shakeDuration;
    public float shakeAmount;
    Vector3 place;

    void Start()
    {
        place = transform.position;
    }

    void LateUpdate()
    {
        Vector3 shake = Vector3.zero;
        if (shakeDuration > 0)
        {
            shake = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0) * shakeAmount;
            shakeDuration -= Time.deltaTime;
        }
        transform.position = place + offset + shake;
    }
}
