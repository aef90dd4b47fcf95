/*
 * Registers the rope object and its RopeScript and UltimateRope components in Global at Awake. At
 * Start it regenerates the rope and then calls Global.Reset.
 */
using UnityEngine;

public class GlobalRope : MonoBehaviour
{
    void Awake ()
    {
        Global g = Global.Instance;
        
        g.rope = this.gameObject;
        g.ropescript = (RopeScript) GetComponent(typeof(RopeScript));
        g.ur = (UltimateRope) GetComponent(typeof(UltimateRope));  
    }

    void Start ()
    {
        Global g = Global.Instance;
        
        g.ur.Regenerate (false); 
        g.Reset ();
    }
}
