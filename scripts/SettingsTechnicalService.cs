/*
 * Sets this Text to the region's technicalservice entry, refreshing it only when Global.region
 * changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsTechnicalService : MonoBehaviour {

	Text title;
	int lastregion = -1;
	
	void LateUpdate () {
		Global g = Global.Instance;
		if (g.region != lastregion) {
			title = GetComponent<Text>();
			lastregion = g.region;
			title.text = g.technicalservice[g.region];
		}
	}

}
