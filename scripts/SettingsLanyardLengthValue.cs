/*
 * Drives the lanyard length slider, step 2 of the lanyard sequence. Awake restores the saved value
 * unless RecentLegal is true. UpdateValue greys out and locks the slider until the connection
 * height slider has been released. Once unlocked, it stores the length, updates the rope and
 * recalculates the lanyard. Releasing the slider advances the shared step to 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsLanyardLengthValue : MonoBehaviour {

	Text title;
	int lastregion = -1;
	int thisstep = 2;
	public GameObject sliderobj;
	Slider slider;
	Image fill;
	Image unfill;
	void Awake () {
		Global g = Global.Instance;

		title = GetComponent<Text> ();
		slider = sliderobj.GetComponent<Slider> ();
		// The fill and unfill images are found by path under the slider, so renaming those
		// children breaks this lookup.
		fill = sliderobj.transform.Find("Fill Area/Fill").gameObject.GetComponent<Image> ();
		unfill = sliderobj.transform.Find("Fill Area/Unfill").gameObject.GetComponent<Image> ();
		if (g.RecentLegal()) {
			slider.value = 0;
		} else {
			slider.value = PlayerPrefs.GetFloat ("lanyardlength");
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

		if (g.lanyardstep < thisstep) {
			fill.color = g.millerlightgrey;
			unfill.color = g.millerlightgrey;
			slider.interactable = false;
		} else {
			fill.color = g.millerblue;
			unfill.color = g.millergrey;
			slider.interactable = true;
		}

		// While the slider is locked nothing is saved, so the stored length and
		// Global.lanyardlength keep their last values.
		if (g.lanyardstep < thisstep) {
			title.text = string.Empty;
		} else {
			title.text = g.SliderLabelValue (g.LanyardSliderLength (slider.value));
			PlayerPrefs.SetFloat ("lanyardlength", slider.value);
			g.lanyardlength = slider.value;
			g.ropescript.SetLanyardLength ();
			g.CalculateLanyard ();
		}

	}

	public void PointerDown () {
		Debug.Log ("SettingsLanyardLengthValue Pointer Down");
		Global g = Global.Instance;
		g.Reset ();
		// Pressing marks step 2 as current only once it is unlocked. Unlike the height slider,
		// this one never sets the step itself.
		if (g.lanyardstep >= thisstep) {
			g.lanyardcurrentstep = thisstep;
		}
		UpdateValue ();
	}

	public void PointerUp () {
		Debug.Log ("SettingsLanyardLengthValue Pointer Up");
		Global g = Global.Instance;
		if (g.lanyardstep == thisstep) {
			g.SetLanyardStep (thisstep+1);
		}
		UpdateValue ();
	}


}
