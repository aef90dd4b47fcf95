/*
 * Returns this body part to a reference pose stored in the scene. The pose root is picked from
 * calctype and worktype, and the matching reference is found by this object's name and its
 * parent's name. Rigid bodies also copy the reference's velocities, inertia, rotation and position
 * and are left kinematic until DoFall releases them.
 */
using UnityEngine;

public class LanyardResetPosition : MonoBehaviour 
{


    private Vector3 startposition;
    private Quaternion startrotation;
    private Vector3 startscale;
    private bool startkinematic;
    private Rigidbody startrigid;

    void Awake ()
    {      
    }
    
    void Update ()
    {
    
    }
    
    public void ResetLanyard ()
    {
        Global g = Global.Instance;

        // calctype 0 always uses the standing pose; otherwise worktype 0, 1 or 2 selects standing,
        // kneeling or belly, and any other worktype leaves the path empty.
        string slocation = string.Empty;
        if (g.calctype == 0) {
            slocation = "/Standing/Man"; 
        } else {
            switch (g.worktype) {
                case 0:
                    slocation = "/Standing/Man"; 
                    break;
                case 1:
                    slocation = "/Kneeling/Man"; 
                    break;
                case 2:
                    slocation = "/Belly/Man"; 
                    break;
            }

        }
        // An object named Man maps to the pose root itself. A child X of Man becomes
        // /Standing/Man/X, and a child X of Y becomes /Standing/Man/Y/X; only the immediate
        // parent's name is added.
        if (this.name != "Man") {
            if (this.transform.parent.name != "Man") {
                slocation = slocation + "/" + this.transform.parent.name; 
            }
            slocation = slocation + "/" + this.name;
        }
        
        Transform startloc = GameObject.Find (slocation).transform;
        this.transform.localPosition = startloc.localPosition;
        this.transform.localRotation = startloc.localRotation;
        this.transform.localScale = startloc.localScale;
        
        // The body is made non-kinematic while its physics state is copied and kinematic again
        // afterwards, holding it at the reference pose.
        if (this.GetComponent <Rigidbody> () != null) {
            this.rigidbody.isKinematic = false; 
            this.rigidbody.velocity = startloc.rigidbody.velocity;
            this.rigidbody.angularVelocity = startloc.rigidbody.angularVelocity;
            this.rigidbody.inertiaTensor = startloc.rigidbody.inertiaTensor;
            this.rigidbody.inertiaTensorRotation = startloc.rigidbody.inertiaTensorRotation;
            this.rigidbody.rotation = startloc.rigidbody.rotation;
            this.rigidbody.position = startloc.rigidbody.position;
            this.rigidbody.isKinematic = true;
        }

		Update ();
    }
    
    /// <summary>
    /// Releases the body to physics by clearing isKinematic; objects without a Rigidbody are left
    /// unchanged.
    /// </summary>
    public void DoFall ()
    {
        if (this.GetComponent <Rigidbody> () != null) {
            this.rigidbody.isKinematic = false;
        }
    }
}
