using UnityEngine;
using UnityEngine.UI;

public class WarningHeight : MonoBehaviour {

    public GameObject line1;
    public GameObject line2;

	float lastheight = 0f;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Resizes only when the second line's preferred height changes, so a stable message leaves
		// the box untouched each frame.
		if (lastheight != line2.GetComponent<UnityEngine.UI.Text>().preferredHeight) {
			// text size changed
			lastheight = line2.GetComponent<UnityEngine.UI.Text>().preferredHeight;
			Vector2 size = GetComponent<RectTransform>().sizeDelta;
			// Height is 36 plus line1's height plus line2's text height; e.g. 20 and 44 give 100.
			size.y = 36f + line1.GetComponent<RectTransform>().sizeDelta.y + line2.GetComponent<UnityEngine.UI.Text>().preferredHeight;
			GetComponent<RectTransform>().sizeDelta = size;

		}
	}
}
