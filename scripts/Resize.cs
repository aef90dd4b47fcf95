/*
 * Keeps Global.retina, the UI scale factor that the Retina scripts read, in step with the screen,
 * recomputing it at start and whenever the width changes.
 */
using UnityEngine;

public class Resize : MonoBehaviour {

	float lastScreenWidth;

	void Start() {
		lastScreenWidth = Screen.width;
		AdjustScale ();
	}

	void Update() {
		if (lastScreenWidth != Screen.width) {
			lastScreenWidth = Screen.width;
			AdjustScale();
		}
	}

	void AdjustScale() {
		Global g = Global.Instance;

		if (Screen.height<=960) {
			g.retina = Screen.width / 640f;
		} else {
			// Taller screens snap down to half steps: height 1334 gives 2 × 1.30 = 2.6, floored to
			// 2 and halved to 1.0.
			g.retina = Mathf.FloorToInt((2f * (Screen.height / 1024f))) / 2f;
		}
	}

}
