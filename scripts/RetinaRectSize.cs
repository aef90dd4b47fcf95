/*
 * Scales this RectTransform's edge offsets by Global.retina whenever it changes, always from the
 * offsets captured in Awake so repeated changes do not compound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RetinaRectSize : MonoBehaviour {

	RectTransform recttrans;
	Rect oldrect;
	Rect newrect;
	Vector2 size;
	Vector2 oldoffsetMax;
	Vector2 oldoffsetMin;
	float lastretina;

	void Awake () {
		recttrans = GetComponent<RectTransform> ();
		oldrect = recttrans.rect;
		oldoffsetMax = recttrans.offsetMax;
		oldoffsetMin = recttrans.offsetMin;
		size = recttrans.sizeDelta;
	}

	void Update () {
		Global g = Global.Instance;

		if (lastretina != g.retina) {
			lastretina = g.retina;
			newrect = oldrect;
			// Scaling both offsets scales size and position relative to the anchors, so an offset
			// of (10, -20) at retina 2 becomes (20, -40).
			recttrans.offsetMax = oldoffsetMax * g.retina;
			recttrans.offsetMin = oldoffsetMin * g.retina;
		}

	}

}
