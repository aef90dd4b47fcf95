/*
 * Handles clicks on the FAD controls by object name. The FAD button shows the FAD window's
 * children, while the click catcher and either radio option hide them. Each radio also writes its
 * index into Global.lanyardfad and has RopeScript apply it.
 */
using UnityEngine;
using UnityEngine.UI; 

public class LanyardFAD : MonoBehaviour
{
    GameObject FADParent;

    void Awake ()
    {
        FADParent = GameObject.Find ("FAD Window Parent");
    }

    void OnClick ()
    {
        {

            Global g = Global.Instance;

            // The case is chosen by this GameObject's name, so each control in the scene must
            // carry exactly one of these names.
            switch (this.name) {
                case "FAD Click Catcher":
                    HideFAD ();
                    break;
                case "3. FAD":
                    ShowFAD ();
                    break;
                case "Radio1":
                    HideFAD ();
                    // lanyardfad is an index into lanyardfadvalues: 0 is 42 in and 1 is 48 in.
                    g.lanyardfad = 0;
                    g.ropescript.SetLayardFAD ();
                    break;
                case "Radio2":
                    HideFAD ();
                    g.lanyardfad = 1;
                    g.ropescript.SetLayardFAD ();
                    break;
            }
        }
    }

    void ShowFAD ()
    {
        SetChildrenRecursive (FADParent, true);
    }

    void HideFAD ()
    {
        SetChildrenRecursive (FADParent, false);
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
