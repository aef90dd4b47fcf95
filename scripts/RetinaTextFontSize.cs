/*
 * Scales this Text's font size and best-fit maximum size by Global.retina, starting from the
 * values read in Awake.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RetinaTextFontSize : MonoBehaviour {

	Text text;
	int textsize;
	int textsizemax;
	float lastretina;

	void Awake () {
		text = GetComponent<Text> ();
		textsize = text.fontSize;
		textsizemax = text.resizeTextMaxSize;
	}

	void Update() {
		Global g = Global.Instance;
		
		if (lastretina != g.retina) {
			lastretina = g.retina;
			// The int cast truncates, so size 15 at retina 1.5 gives 22.5, stored as 22.
			text.fontSize = (int)(g.retina * textsize);
			text.resizeTextMaxSize = (int)(g.retina * textsizemax);
		}
	}
}
