/*
 * When the target at panko/ragdoll_panko comes within 2 units in x, this body turns non-kinematic
 * after oneskorenie seconds, then gets torque toward the target on each physics step.
 */
using UnityEngine;

public class prenasledovac_skript : MonoBehaviour
{
    Transform panko;
    public float rychlost = 50;
    public float oneskorenie;
    bool aktivny;
    void Start()
    {
        panko = GameObject.Find("panko/ragdoll_panko").transform;

    }

    void FixedUpdate()
    {
        if(Mathf.Abs(panko.position.x - transform.position.x) < 2)
        {
            if(!aktivny)
            {
                LeanTween.delayedCall(oneskorenie,() =>
                {
                    aktivny = true;
                    GetComponent<Rigidbody>().isKinematic = false;
                }
                );
            }
            
        }

        if(aktivny)
        {
            // This is +1 when this object lies right of the target and -1 when left, which flips
            // the torque's sign.
            float direction = Mathf.Sign(transform.position.x - panko.position.x);
            GetComponent<Rigidbody>().AddTorque(Vector3.forward * rychlost * direction);
        }
        
    }
}
