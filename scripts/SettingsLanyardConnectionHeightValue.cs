/*
 * Drives the lanyard connection height slider, step 1 of the lanyard sequence, and shows its value
 * in this Text. Awake restores the saved step and slider value from PlayerPrefs. UpdateValue
 * stores the value in Global, recalculates the lanyard and places the figure. Pressing and
 * releasing the slider move the shared step forward, which unlocks the later lanyard sliders.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsLanyardConnectionHeightValue : MonoBehaviour {

	Text title;
	int lastregion = -1;
	public GameObject sliderobj;
    Slider slider;
	int thisstep = 1;

	void Awake () {
		Global g = Global.Instance;

		g.lanyardstep = PlayerPrefs.GetInt("lanyardstep");
		// A saved step outside 1..4, or RecentLegal returning true, restarts the sequence at step
		// 1.
		if (g.lanyardstep < 1 || g.lanyardstep > 4 || g.RecentLegal()) {
			g.SetLanyardStep(1);
		}
		if (g.lanyardstep > 1) {
			g.lanyardcurrentstep = g.lanyardstep;
		}

		title = GetComponent<Text> ();
		slider = sliderobj.GetComponent<Slider> ();
		if (g.RecentLegal()) {
			slider.value = 0;
		} else {
			slider.value = PlayerPrefs.GetFloat ("lanyardheight");
		}		
	}

	void LateUpdate () {
		Global g = Global.Instance;
		// lastregion is not updated in this class, so UpdateValue runs on every LateUpdate while
		// region is not -1.
		if (g.region != lastregion) {
			UpdateValue ();
		}
	}

	public void UpdateValue () {
		Global g = Global.Instance;

		if (g.lanyardstep < thisstep) {
			title.text = string.Empty;
		} else {
			title.text = g.SliderLabelValue (g.LanyardSliderHeight (slider.value));
		}

		PlayerPrefs.SetFloat("lanyardheight", slider.value);
		g.lanyardheight = slider.value;
		g.CalculateLanyard ();
		Vector3 pos = g.man.transform.localPosition;
		// When the connection is more than 5 above the lanyard length, the figure's height comes
		// from the length: height 20 and length 10 give fallclearance - 12. Otherwise it is
		// fallclearance - height + 3.
		if (g.LanyardSliderHeight (g.lanyardheight) > g.LanyardSliderLength (g.lanyardlength) + 5) {
			pos.y = (float)g.fallclearance - (float)g.LanyardSliderLength (g.lanyardlength) - 2;
		} else {
			pos.y = (float)g.fallclearance - (float)g.LanyardSliderHeight (g.lanyardheight) + 3;
		}
		if (!g.falling) {
			g.man.transform.localPosition = pos;
		}

	}

	public void PointerDown () {
		Global g = Global.Instance;
		g.Reset ();
		if (g.lanyardstep >= thisstep) {
			g.lanyardcurrentstep = thisstep;
		}
		if (g.lanyardstep < 1) {
			g.SetLanyardStep (thisstep);
		}
		UpdateValue ();
	}

	public void PointerUp () {
		Global g = Global.Instance;
		if (g.lanyardstep == thisstep) {
			// Releasing at step 1 advances to step 2, which unlocks the lanyard length slider.
			g.SetLanyardStep (thisstep+1);
		}
		UpdateValue ();
	}

}
