/*
 * Turns drag gestures on two named controls into changes of Global.lanyardheight or lanyardlength,
 * clamped to 0–1, and asks RopeScript to reapply the changed value. On the first Update it applies
 * both current values once.
 */
using UnityEngine;
using UnityEngine.UI; 

public class LanyardDrag : MonoBehaviour
{
    float newheight;
    float newlength;
    private bool firstupdate = true;                                                
    
    void Update ()
    {
        Global g = Global.Instance;

        if (firstupdate) {
            g.ropescript.SetLanyardHeight ();
            g.ropescript.SetLanyardLength ();
            firstupdate = false;
        }

    }

    void OnDrag (Vector2 delta)
    {
        Global g = Global.Instance;
        
        float dx = delta.x;
        float dy = delta.y; 

        float d = dx;
        int  s = Screen.width;

        // Whichever axis moved more drives the change and is scaled by that axis's screen size;
        // vertical motion is negated.
        if (Mathf.Abs (dy) > Mathf.Abs(dx)) {
            d = -dy;
            s = Screen.height;
        }

        switch (this.name) {
        case "1. Connection Height":
                // A full-screen drag changes the value by 6, so a sixth of the screen spans the
                // whole range: 100 px on a 600-wide screen adds 1.0 before clamping.
                newheight = (float)g.lanyardheight + d * 6f / s;
                g.lanyardheight = Mathf.Clamp (newheight, 0f, 1f);
            
                g.ropescript.SetLanyardHeight ();
                break;
        case "2. Lanyard Length":
                newlength = (float)g.lanyardlength + d * 6f / s;
                g.lanyardlength = Mathf.Clamp (newlength, 0f, 1f);
            
                g.ropescript.SetLanyardLength ();
                break;                          
        }

    }
}
