/*
 * Shows the region's reject label on this Text, rewriting it only when Global.region differs from
 * the region last shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonReject : MonoBehaviour
{
    Text title;
    int lastregion = -1;

    void LateUpdate ()
    {
        Global g = Global.Instance;

        if (g.region != lastregion) {
            title = GetComponent <Text> (); 
            lastregion = g.region;
            title.text = g.rejectlabel [g.region];
        }
    } 
}
