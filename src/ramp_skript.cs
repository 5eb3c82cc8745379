/*
 * Makes this mesh collider a convex trigger on the first physics step. When the torso enters, the
 * ragdoll's z rotation and the torso's inertia tensor rotation are set to this object's z angle.
 */
using UnityEngine;

public class ramp_skript : MonoBehaviour
{
    bool trigger_nastaveny;
    GameObject panko;
    void Start()
    {
        panko = GameObject.Find("panko/ragdoll_panko");
    }

    void FixedUpdate()
    {
        if(!trigger_nastaveny)
        {
            GetComponent<MeshCollider>().convex = true;
            GetComponent<MeshCollider>().isTrigger = true;
            trigger_nastaveny = true;
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.name == "torso")
        {
            // This tests the sign of the rotation quaternion's z component, not an Euler angle;
            // when it is negative only a debug message is printed.
            if(panko.transform.rotation.z >= 0)
            {
                panko.transform.rotation = Quaternion.Euler(0,panko.transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z);
            }
            else
            {
                print("chce flipnut panka nebuff");
            }
            
            other.GetComponent<Rigidbody>().inertiaTensorRotation = Quaternion.Euler(0,0,transform.rotation.eulerAngles.z);

        }
        
    }
}
