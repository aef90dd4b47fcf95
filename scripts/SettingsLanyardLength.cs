/*
 * Shows the region's label for lanyard step 2, drawn blue and bold while that is the current
 * lanyard step and grey and normal otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsLanyardLength : MonoBehaviour {

	Text title;
	int lastregion = -1;
	int thisstep = 2;

	void Start () {
		title = GetComponent<Text> ();
	}

	void LateUpdate () {
		Global g = Global.Instance;
		if (g.region != lastregion) {
			title = GetComponent<Text>();
			lastregion = g.region;
			title.text = g.lanyardlengthlabel[g.region];
		}

		// The highlight follows lanyardcurrentstep, which the slider scripts set when pressed, and
		// is checked every frame.
		if (g.lanyardcurrentstep == thisstep) {
			title.color = g.millerblue;
			title.fontStyle = FontStyle.Bold;
		} else {
			title.color = g.millermediumgrey;
			title.fontStyle = FontStyle.Normal;
		}
	}

}
