/*
 * Sizes this panel to fit three stacked lines plus 36 units of padding, for example 20 + 30 + 40 +
 * 36 = 126.
 */
using UnityEngine;

public class ResultsHeight : MonoBehaviour {

	public GameObject line1;
	public GameObject line2;
	public GameObject line3;
	float lastheight;

	void Start() {
	}

	void Update() {
		// Only line3 is watched, so a change to line1 or line2 alone does not resize the panel.
		if (lastheight != line3.GetComponent<RectTransform>().sizeDelta.y) {
			lastheight = line3.GetComponent<RectTransform>().sizeDelta.y;
			Vector2 size = GetComponent<RectTransform>().sizeDelta;
			size.y = 36f + line1.GetComponent<RectTransform>().sizeDelta.y + line2.GetComponent<RectTransform>().sizeDelta.y + line3.GetComponent<RectTransform>().sizeDelta.y;
			GetComponent<RectTransform>().sizeDelta = size;
		}
	}
}
