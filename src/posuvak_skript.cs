/*
 * Pushes a ragdoll's torso along this object's tilted x axis while the torso is inside this
 * object's trigger. The trigger callbacks set a flag, and each physics step applies the force
 * while it is set.
 */
using UnityEngine;

public class posuvak_skript : MonoBehaviour
{
    bool trigger_nastaveny;
    GameObject panko;
    Rigidbody torso_rb;
    bool dotyk = false;
    public float sila = 100f;

    void Start()
    {
        panko = GameObject.Find("panko/ragdoll_panko");
        torso_rb = GameObject.Find("panko/ragdoll_panko/torso").transform.GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        if(!trigger_nastaveny)
        {
            GetComponent<MeshCollider>().convex = true;
            GetComponent<MeshCollider>().isTrigger = true;
            trigger_nastaveny = true;
        }
        if(dotyk)
        {
            float rotZ = transform.rotation.eulerAngles.z;
            // Only the z angle is used, so the push stays in the XY plane; z = 90 gives (0,1,0),
            // straight up, and that is scaled by sila.
            Vector3 levelSmer = Quaternion.AngleAxis(rotZ, Vector3.forward) * Vector3.right;
            torso_rb.AddForce(levelSmer * sila);
        }
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.name == "torso")
        {
            dotyk = true;
        }
        
    }
    private void OnTriggerExit(Collider other)
    {
        if(other.name == "torso")
        {
            dotyk = false;
        }
    }
}
