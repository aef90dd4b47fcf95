/*
 * Sets this Text, fetched once in Start, to the region's selfretractinglifeline entry whenever
 * Global.region changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsSelfRetractingLifeline : MonoBehaviour {

	Text title;
	int lastregion = -1;

	void Start () {
		title = GetComponent<Text> ();
	}

	void LateUpdate () {
		Global g = Global.Instance;
		if (g.region != lastregion) {
			lastregion = g.region;
			title.text = g.selfretractinglifeline[g.region];
		}
	}

}
