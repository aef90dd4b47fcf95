/*
 * Shows the region's label for lanyard step 3, drawn blue and bold while that is the current
 * lanyard step and grey and normal otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsLanyardFAD : MonoBehaviour {

	Text title;
	int lastregion = -1;
	int thisstep = 3;

	void Start () {
		title = GetComponent<Text> ();
	}

	void LateUpdate () {
		Global g = Global.Instance;
		// The text is rewritten only when the region changes, but the highlight is checked every
		// frame.
		if (g.region != lastregion) {
			title = GetComponent<Text>();
			lastregion = g.region;
			title.text = g.fadlanyardlabel[g.region];
		}

		if (g.lanyardcurrentstep == thisstep) {
			title.color = g.millerblue;
			title.fontStyle = FontStyle.Bold;
		} else {
			title.color = g.millermediumgrey;
			title.fontStyle = FontStyle.Normal;
		}
	}

}
