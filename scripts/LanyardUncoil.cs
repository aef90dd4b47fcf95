using UnityEngine;
using UnityEngine.UI; 

public class LanyardUncoil : MonoBehaviour
{    
    void Update ()
    {
        Global g = Global.Instance;

        if (g.falling) {
            // When falling, have rope uncoil when reaching first peak velocity
            float vel = g.man.rigidbody.velocity.magnitude;
            // A drop in speed marks the first velocity peak. nofad makes the extension happen only
            // once per fall, by the stretch interpolated from lanyardlength times
            // lanyardfadvalues[lanyardfad] / 12.
            if ((vel < g.lastvel) && g.nofad) {
                g.nofad = false;
                g.ur.ExtendRope (UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, Mathf.Lerp (g.minstretch, g.maxstretch, (float)g.lanyardlength) * (float)g.lanyardfadvalues[g.lanyardfad] / 12f); 
            }
            g.lastvel = vel;
        }

    }

    void OnClick ()
    {       
        Global g = Global.Instance;

        g.falling = true;            

    }
}
