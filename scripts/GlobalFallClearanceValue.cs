/*
 * Stores this object's Text in Global during Awake as the fall-clearance value display.
 */
using UnityEngine;
using UnityEngine.UI; 

public class GlobalFallClearanceValue : MonoBehaviour
{
    void Awake ()
    {
        Global g = Global.Instance;

        g.fallclearancevalue = this.gameObject.GetComponent <Text> ();
    }
}
