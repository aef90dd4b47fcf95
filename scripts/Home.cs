/*
 * Drives the home scene. It finds the legal window in Awake and hides its children at Start if
 * Global.legalaccepted is set. Clicks are dispatched by this object's own name: to quit, to load
 * the SRL or lanyard scene, or to accept or decline the legal notice.
 */
using UnityEngine;
using UnityEngine.UI;

public class Home : MonoBehaviour
{
    GameObject LegalParent;

    void Awake ()
    {
        LegalParent = GameObject.Find ("Legal Window Parent");
    }

    void Start ()
    {
        Global g = Global.Instance;

        if (g.legalaccepted) {
            HideLegal ();
        }
    }

    void OnClick ()
    {
        Global g = Global.Instance;

        // Every button shares this script, and its GameObject name picks the action; a name
        // matching no case does nothing.
        switch (this.name) {
            case "Quit Button Control":
                Application.Quit ();
                break;
            case "SRL Button Control":
                Application.LoadLevel ("SRL Scene");
                break;
            case "Lanyard Button Control":
                Application.LoadLevel ("Lanyard Scene");
                break;
            // Clicks on the legal click catcher are matched and deliberately ignored.
            case "Legal Click Catcher":
                break;
            case "Yes Button Control":
                    // Hide legal and remember it's been shown
                HideLegal ();
                g.legalaccepted = true;
                break;
            case "No Button Control":
                    // Exit app
                Application.Quit ();
                break;
        }
    }

    public void ResetLabels ()
    {
        Global g = Global.Instance;
    }

    void HideLegal ()
    {
        SetChildrenRecursive (LegalParent, false);
    }

    /// <summary>
    /// Only the children of p and their descendants change; p's own active state stays as it was.
    /// </summary>
    public void SetChildrenRecursive (GameObject p, bool e)
    {
        foreach (Transform child in p.transform) {
            child.gameObject.SetActiveRecursively (e);
        }        
    }
}
