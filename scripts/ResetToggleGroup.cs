/*
 * Styles the toggle on this object with the shared Global colours when the scene starts, and
 * leaves it interactable and switched off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ResetToggleGroup : MonoBehaviour {

	public ToggleGroup togglegroup;
	Toggle toggle;
	
	void Start() {
		Global g = Global.Instance;
		toggle = GetComponent<Toggle> ();
		ColorBlock colorBlock = toggle.colors;
		colorBlock.normalColor = g.millerwhite;
		colorBlock.highlightedColor = g.millerwhite;
		colorBlock.pressedColor = g.millerwhite;
		colorBlock.disabledColor = g.millertoggledisabled;
		colorBlock.colorMultiplier = 1f;
		colorBlock.fadeDuration = 0.1f;
		// ColorBlock is a struct, so the edited copy only takes effect once it is assigned back to
		// the toggle.
		toggle.colors = colorBlock;
		toggle.interactable = true;
		toggle.isOn = false;
	}
	
	void Update() {
	}
}
