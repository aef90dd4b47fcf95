/*
 * Registers this canvas in Global and keeps the screen title in step with Global.screen and
 * region. It recomputes Global.retina at Start and whenever the screen width changes. It also
 * serves UI actions: picking a region, which sets metric too, opening links, and accepting or
 * rejecting the legal notice. Accepting stamps PlayerPrefs, resets both flows' steps and switches
 * to screen 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasScripts : MonoBehaviour
{
    Text title;
    float lastScreenWidth;
    int lastregion = -1;
    int lastscreen = -1;

    void Awake ()
    {
        Global g = Global.Instance;

        g.canvas = this.gameObject;
    }
    
    void Start ()
    {
        Global g = Global.Instance;
        
        title = GameObject.Find ("SCREEN TITLE").GetComponent <Text> ();
        title.text = g.screennames [0, g.region];
        lastScreenWidth = Screen.width;
        AdjustScale ();
    }
    
    void LateUpdate ()
    {
        Global g = Global.Instance;

        // The title is looked up in the two-dimensional screennames table by screen first, then
        // region, and only when either has changed.
        if ((g.region != lastregion) || (g.screen != lastscreen)) {
            lastregion = g.region;
            lastscreen = g.screen;
            title.text = g.screennames [g.screen, g.region]; 
        }

        if (lastScreenWidth != Screen.width) {
            lastScreenWidth = Screen.width;
            AdjustScale ();
        }        
    }
    
    public void setregion (int r)
    {
        Global g = Global.Instance;

        g.region = r;
        // Region 0 uses metric 0; every other region uses metric 1.
        if (r == 0) {
            g.metric = 0;
        } else {
            g.metric = 1;
        }        
    }
     
    public void openurl (string u)
    {
        Application.OpenURL (u);
    }

    public void openprivacyurl ()
    {
        Global g = Global.Instance;

        Application.OpenURL (g.privacyurl [g.region]);
    }
    
    public void ClickAccept ()
    {
        Global g = Global.Instance;
        
        // Remember that they've accepted the legal
        PlayerPrefs.SetString ("previouslegal", System.DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss"));
        
        // Reset everything
        g.SetLanyardStep (0);
        g.SetSRLStep (0);
        g.lanyardcurrentstep = 1;
        g.srlcurrentstep = 1;
        
        g.switchscreen (3); // main screen open
    }
    
    public void ClickReject ()
    {
        // Exit
        Application.Quit ();
    }
    
    private void AdjustScale ()
    {
        Global g = Global.Instance;
        
        if (Screen.height <= 960) {
            // Up to 960 pixels high, the scale follows width: 640 wide gives retina 1.0, and 1080
            // wide gives 1.6875.
            g.retina = Screen.width / 640f; 
        } else {
            // Taller screens round height/1024 down to a multiple of 0.5: 2048 high gives 2.0,
            // 1536 gives 1.5, and 1334 gives floor(2.6)/2 = 1.0.
            g.retina = Mathf.FloorToInt (2f * (Screen.height / 1024f)) / 2f;
        }  
    }
}
