/*
 * Handles clicks on the SRL fall-arrest and work-type controls by name. It shows or hides the two
 * popup windows by toggling the children of their parent objects. Radio choices write the chosen
 * index into Global and have SRLRope recalculate.
 */
using UnityEngine;

public class SRLFAD : MonoBehaviour {
	Global g;
	GameObject rope;
	SRLRope ropescript;
	GameObject FADParent, WTParent;
	
void Awake(){
	FADParent=GameObject.Find("FAD Window Parent");
	WTParent=GameObject.Find("WT Window Parent");
	rope=GameObject.Find("Rope");
	ropescript=(SRLRope)rope.GetComponent(typeof(SRLRope));
}

/// <summary>
/// Each radio closes its popup first. Radio1-3 set the srlfad index to 0, 1 or 2 (24, 39 or 54
/// in), and Radio4-6 set worktype to 0-2.
/// </summary>
void OnClick() {
	g = Singleton<Global>.Instance;
	switch(name) {
	// The click catchers close their own popup without changing any value.
	case "FAD Click Catcher":
			HideFAD();
			 break;
	case "WT Click Catcher":
			HideWT();
		break;
	// These entries only open a popup; a value is set only once a radio in it is clicked.
	case "3. FAD":
			ShowFAD();
		break;
	case "4. Work Type":
			ShowWT();
		break;
	case "Radio1":
			HideFAD();
		g.srlfad=0;
		 ropescript.SetSRLFAD();
		 break;
	case "Radio2":
			HideFAD();
			g.srlfad=1;
			ropescript.SetSRLFAD();
		break;
	case "Radio3":
			HideFAD();
			g.srlfad=2;
			ropescript.SetSRLFAD();
		break;	
	case "Radio4":
			HideWT();
			g.worktype=0;
			ropescript.SetSRLWT();
		break;
	case "Radio5":
			HideWT();
			g.worktype=1;
			ropescript.SetSRLWT();
		break;
	case "Radio6":
			HideWT();
			g.worktype=2;
			ropescript.SetSRLWT();
		break;

	}
	
}
void ShowFAD(){
	SetChildrenRecursive(FADParent, true);
}
void HideFAD(){
	SetChildrenRecursive(FADParent, false);
	

}

void ShowWT(){
	SetChildrenRecursive(WTParent, true);
}
void HideWT(){
	SetChildrenRecursive(WTParent, false);
	

}
	/// <summary>
	/// Activates or deactivates each direct child of p and all of its descendants. p keeps its own
	/// state, so the parent can stay active while hidden.
	/// </summary>
	public void SetChildrenRecursive (GameObject p, bool e)
	{
		foreach (Transform child in p.transform) {
			child.gameObject.SetActiveRecursively (e);
		}
	}
}
