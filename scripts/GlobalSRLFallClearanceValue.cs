/*
 * Stores this object's Text in Global during Awake as the SRL fall-clearance value display.
 */
using UnityEngine;
using UnityEngine.UI; 

public class GlobalSRLFallClearanceValue : MonoBehaviour
{
    void Awake ()
    {
        Global g = Global.Instance;
        
        g.srlfallclearancevalue = this.gameObject.GetComponent <Text> ();
    }
}
