/*
 * Publishes this GameObject and its Outline into Global during Awake as the SRL fall-clearance
 * box.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlobalSRLFallClearanceBox : MonoBehaviour
{
    void Awake ()
    {
        Global g = Global.Instance;

        g.srlfallclearancebox = this.gameObject;
        g.srlfallclearanceboxoutline = this.GetComponent <Outline> ();
    }
}
