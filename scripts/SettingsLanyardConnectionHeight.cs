/*
 * Shows the region's connection-height label and marks it bold blue while lanyardcurrentstep
 * equals 1, otherwise normal medium grey. The text changes only with the region, while colour and
 * style are set every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsLanyardConnectionHeight : MonoBehaviour
{
    Text title;
    int lastregion = -1;
    int thisstep = 1;
    
    void Start ()
    {
        title = GetComponent <Text> ();
    }
    
    void LateUpdate ()
    {
        Global g = Global.Instance;
    
        if (g.region != lastregion) {
            title = GetComponent <Text> ();
            lastregion = g.region;
            title.text = g.connectionheightlabel [g.region];
        }
        
        if (g.lanyardcurrentstep == thisstep) {
            title.color = g.millerblue;
            title.fontStyle = FontStyle.Bold;
        } else {
            title.color = g.millermediumgrey;
            title.fontStyle = FontStyle.Normal;
        }
    }
}
