/*
 * Shows the region's FAD label. It highlights the label in bold blue while the SRL flow's current
 * step is 4, and sets it to normal medium grey otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsFAD : MonoBehaviour
{
    Text title;
    int lastregion = -1;
    int thisstep = 4;
    
    void Start ()
    {
        title = GetComponent <Text> ();
    }
    
    void LateUpdate ()
    {
        Global g = Global.Instance;
        
        if (g.region != lastregion) {
            lastregion = g.region;
            title.text = g.fadlabel [g.region];
        }
        
        // Colour and style are reapplied every frame, unlike the text, which changes only with the
        // region.
        if (g.srlcurrentstep == thisstep) {
            title.color = g.millerblue;
            title.fontStyle = FontStyle.Bold;
        } else {
            title.color = g.millermediumgrey;
            title.fontStyle = FontStyle.Normal;
        }
    } 
}
