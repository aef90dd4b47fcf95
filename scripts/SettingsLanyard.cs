/*
 * Fetches its Text at Start, then shows the region's lanyard label, rewriting it only when
 * Global.region changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsLanyard : MonoBehaviour
{
    Text title;
    int lastregion = -1;
    
    void Start ()
    {
        title = GetComponent <Text> (); 
    }
    
    void LateUpdate ()
    {
        Global g = Global.Instance;
        
        if (g.region != lastregion) {
            lastregion = g.region;
            title.text = g.lanyard [g.region];
        }
        
    } 
}
