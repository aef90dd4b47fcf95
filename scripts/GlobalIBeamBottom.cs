/*
 * Registers this GameObject in Global as ibeambottom during Awake.
 */
using UnityEngine;

public class GlobalIBeamBottom : MonoBehaviour
{
    void Awake ()
    {
        Global g = Global.Instance;
        
        g.ibeambottom = this.gameObject;
    }
}
