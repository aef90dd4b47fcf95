/*
 * Scales this layout element's preferred and minimum height by Global.retina from the height read
 * in Awake, so 40 at retina 1.5 gives 60.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RetinaPreferredHeight : MonoBehaviour {

	LayoutElement layoutelement;
	float preferredheight;
	float lastretina;

	void Awake () {
		layoutelement = GetComponent<LayoutElement> ();
		preferredheight = layoutelement.preferredHeight;
	}

	void Update () {
		Global g = Global.Instance;

		// lastretina starts at 0, so the first Update applies the scale for any nonzero retina.
		if (lastretina != g.retina) {
			lastretina = g.retina;
			layoutelement.preferredHeight = preferredheight * g.retina;
			layoutelement.minHeight = preferredheight * g.retina;
		}

	}

}
