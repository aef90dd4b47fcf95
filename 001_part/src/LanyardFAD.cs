using UnityEngine;
using UnityEngine.UI; 

public class LanyardFAD : MonoBehaviour
{
    GameObject FADParent;

    void Awake ()
    {

    }

    void OnClick ()
    {
        {

            Global g = Global.Instance;

            // The action depends on this object's name, because several objects share this script.
            switch (this.name) {
                case "FAD Click Catcher":
                    HideFAD ();
                    break;
                case "3. FAD":
                    ShowFAD ();
                    break;
                case "Radio1":
                    HideFAD ();
                    // The absorber value scales the uncoil extension by lanyardfad / 12: 42 gives
                    // 3.5 and 48 gives 4.
                    g.lanyardfad = 42;
                    g.ropescript.SetLayardFAD ();
                    break;
                case "Radio2":
                    HideFAD ();
                    g.lanyardfad = 48;
                    g.ropescript.SetLayardFAD ();
                    break;
            }
        }
    }

    void ShowFAD ()
    {
        Global g = Global.Instance;

    }

    void HideFAD ()
    {
        SetChildrenRecursive (FADParent, false);
    }

    public void SetChildrenRecursive (GameObject p, bool e)
    {
        foreach (Transform child in p.transform) {
            child.gameObject.SetActiveRecursively (e);
        }        
    }
}
