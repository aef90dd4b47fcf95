/*
 * Publishes this GameObject and its Outline into Global during Awake as the fall-clearance box.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlobalFallClearanceBox : MonoBehaviour
{
    void Awake ()
    {
        Global g = Global.Instance;

        g.fallclearancebox = this.gameObject;
        g.fallclearanceboxoutline = this.GetComponent <Outline> ();
    }
}
