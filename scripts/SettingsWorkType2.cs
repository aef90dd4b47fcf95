/*
 * Sets this Text to the region's worktypelabel2 entry, refreshing it only when Global.region
 * changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsWorkType2 : MonoBehaviour {

	Text title;
	int lastregion = -1;
	
	void LateUpdate () {
		Global g = Global.Instance;
		if (g.region != lastregion) {
			title = GetComponent<Text>();
			lastregion = g.region;
			title.text = g.worktypelabel2[g.region];
		}
	}
}
