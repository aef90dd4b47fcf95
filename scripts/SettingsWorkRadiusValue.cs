/*
 * Drives the work radius slider, step 2 of the SRL sequence. It stays greyed out and locked until
 * the connection height slider has been released. Once unlocked, UpdateValue saves the radius to
 * PlayerPrefs and Global and recalculates the SRL. The figure's x position, which depends on the
 * radius, is set by the connection height script's UpdateValue.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsWorkRadiusValue : MonoBehaviour {

	Text title;
	int lastregion = -1;
	public GameObject sliderobj;
	Slider slider;
	int thisstep = 2;
	Image fill;
	Image unfill;

	void Awake () {
		Global g = Global.Instance;
		title = GetComponent<Text> ();
		slider = sliderobj.GetComponent<Slider> ();
		fill = sliderobj.transform.Find("Fill Area/Fill").gameObject.GetComponent<Image> ();
		unfill = sliderobj.transform.Find("Fill Area/Unfill").gameObject.GetComponent<Image> ();
		if (g.RecentLegal()) {
			slider.value = 0;
		} else {
			// The value is set before any step check, so a locked slider can still hold the saved
			// radius.
			slider.value = PlayerPrefs.GetFloat ("workradius");
		}
	}

	void LateUpdate () {
		Global g = Global.Instance;
		if (g.region != lastregion) {
			UpdateValue ();
		}

	}

	public void UpdateValue () {
		Global g = Global.Instance;

		if (g.srlstep < thisstep) {
			fill.color = g.millerlightgrey;
			unfill.color = g.millerlightgrey;
			slider.interactable = false;
		} else {
			fill.color = g.millerblue;
			unfill.color = g.millergrey;
			slider.interactable = true;
		}

		// While the slider is locked nothing is saved, so Global.srlradius keeps its last value.
		if (g.srlstep < thisstep) {
			title.text = string.Empty;
		} else {
			title.text = g.SliderLabelValue (g.SRLSliderRadius (slider.value));
			PlayerPrefs.SetFloat("workradius", slider.value);
			g.srlradius = slider.value;
			g.CalculateSRL ();
		}

	}

	public void PointerDown () {
		Global g = Global.Instance;
		g.Reset ();
		// Pressing resets Global and marks step 2 as current only once it is unlocked. It never
		// sets srlstep itself.
		if (g.srlstep >= thisstep) {
			g.srlcurrentstep = thisstep;
		}
		UpdateValue ();
	}

	public void PointerUp () {
		Global g = Global.Instance;
		if (g.srlstep == thisstep) {
			// Releasing this slider moves to step 3, the work type.
			g.SetSRLStep (thisstep+1);
		}
		UpdateValue ();
	}
}
