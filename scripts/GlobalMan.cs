/*
 * Registers this GameObject in Global as man during Awake.
 */
using UnityEngine;

public class GlobalMan : MonoBehaviour
{
    void Awake ()
    {
        Global g = Global.Instance;

        g.man = this.gameObject;
    }
}
