/*
 * Drives the self-retracting lifeline connection height slider, step 1 of the SRL sequence. Awake
 * restores the step, valid from 1 to 5, and the slider value from PlayerPrefs. UpdateValue saves
 * the height, recalculates the SRL, resizes the rope and places the figure. Releasing the slider
 * advances the shared step to 2, which unlocks the work radius slider.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsSRLConnectionHeightValue : MonoBehaviour {

	Text title;
	int lastregion = -1;
	public GameObject sliderobj;
	Slider slider;
	int thisstep = 1;

	void Awake () {
		Global g = Global.Instance;

		g.srlstep = PlayerPrefs.GetInt("srlstep");
		if (g.srlstep < 1 || g.srlstep > 5 || g.RecentLegal()) {
			g.SetSRLStep(1);
		}
		if (g.srlstep > 1) {
			g.srlcurrentstep = g.srlstep;
		}

		title = GetComponent<Text> ();
		slider = sliderobj.GetComponent<Slider> ();
		if (g.RecentLegal()) {
			slider.value = 0;
		} else {
			slider.value = PlayerPrefs.GetFloat ("srlheight");
		}		
	}

	void LateUpdate () {
		Global g = Global.Instance;
		// lastregion is not updated here, so UpdateValue runs on every LateUpdate while region is
		// not -1.
		if (g.region != lastregion) {
			UpdateValue ();
		}
	}

	public void UpdateValue () {
		Global g = Global.Instance;

		if (g.srlstep < thisstep) {
			title.text = string.Empty;
		} else {
			title.text = g.SliderLabelValue (g.SRLSliderHeight (slider.value));
		}

		PlayerPrefs.SetFloat("srlheight", slider.value);
		g.srlheight = slider.value;
		g.CalculateSRL ();
		g.ropescript.SetSRLLength ();
		Vector3 pos = g.man.transform.localPosition;
		// The figure's position comes from fallclearance, the work radius and per-worktype
		// offsets, not from this slider. A radius mapped to 6 with a horizontal offset of 1 gives
		// x = -7.
		pos.y = (float)(g.fallclearance + g.worktypeposadustment[g.worktype]);
		pos.x = -(float)g.SRLSliderRadius (g.srlradius) - (float)g.worktypehorzadustment[g.worktype];
		if (!g.falling) {
			g.man.transform.localPosition = pos;
		}

	}

	public void PointerDown () {
		Global g = Global.Instance;
		g.Reset ();
		if (g.srlstep >= thisstep) {
			g.srlcurrentstep = thisstep;
		}
		if (g.srlstep < 1) {
			g.SetSRLStep (thisstep);
		}
		UpdateValue ();
	}

	public void PointerUp () {
		Global g = Global.Instance;
		if (g.srlstep == thisstep) {
			g.SetSRLStep (thisstep+1);
		}
		UpdateValue ();
	}

}
