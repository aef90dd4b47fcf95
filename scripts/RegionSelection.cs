/*
 * Keeps the region choice in Global and PlayerPrefs and mirrors it onto two sets of four toggles,
 * one on the region screen and one in settings. Start loads the saved region, falling back to 0
 * when it lies outside 0–3. LateUpdate turns on the matching toggles once the region changes while
 * screen is above 0. ChangeRegion also sets metric and resets Global, while PickRegion moves on to
 * screen 2 or 3 depending on RecentLegal.
 */
using UnityEngine;
using UnityEngine.UI; 

public class RegionSelection : MonoBehaviour
{
	public GameObject region1;
	public GameObject region2;
	public GameObject region3;
	public GameObject region4;
	public GameObject settingsregion1;
	public GameObject settingsregion2;
	public GameObject settingsregion3;
	public GameObject settingsregion4;
	Text label;
	Text settingslabel;
	GameObject region;
	int lastregion = -1;

	void Start ()
	{
		Global g = Global.Instance;

		// A missing key gives 0, and an out-of-range saved value such as 7 also falls back to 0,
		// so later lookups by region stay within 0–3.
		g.region = PlayerPrefs.GetInt ("region"); 
		if ((g.region < 0) || (g.region > 3))
			g.region = 0;

		// Called directly so the toggles reflect the loaded region at once when screen is already
		// above 0.
		LateUpdate ();
	}

	public void SelectRegion (int r)
	{
		Global g = Global.Instance;

		// The fields for region r are refreshed only when screen is above 0; on screen 0 the
		// previous selection is kept.
		if (g.screen > 0) {
			switch (r) {
			case 0:
				region = region1; 
				label = region1.GetComponentInChildren <Text> (); 
				settingslabel = settingsregion1.GetComponentInChildren <Text>(); 
				break;
			case 1:
				region = region2; 
				label = region2.GetComponentInChildren <Text> (); 
				settingslabel = settingsregion2.GetComponentInChildren <Text>();
				break;
			case 2:
				region = region3; 
				label = region3.GetComponentInChildren <Text> (); 
				settingslabel = settingsregion3.GetComponentInChildren <Text>();
				break;
			case 3:
				region = region4; 
				label = region4.GetComponentInChildren <Text> (); 
				settingslabel = settingsregion4.GetComponentInChildren <Text>(); 
				break;
			}
		}

		if (g.screen == 1) {
			if (region.GetComponent <Toggle> ().isOn) {
				label.color = g.millerblue;
			} else {
				label.color = g.millerdarkgrey;
			}
		}
	}

	// Change the regioncode
	public void ChangeRegion (int r)
	{
		Global g = Global.Instance;

		g.region = r;
		if (r == 0) {
			g.metric = 0;
		} else {
			g.metric = 1;
		}
		// Saved under the same key that Start reads, so the choice is restored next time.
		PlayerPrefs.SetInt ("region", g.region);

		GoogleAnalytics.Client.SendEventHit("language", "select", g.regionlabel[g.region], 0, false);
	

		g.Reset ();

	}

	// Change the calctype
	public void ChangeCalcType (int c)
	{
		Global g = Global.Instance;
		
		g.calctype = c;
		PlayerPrefs.SetInt ("calctype", g.calctype);
	}			
		
	// Change the region code and re-start
	public void PickRegion (int r)
	{
		Global g = Global.Instance;
	 
		// Unlike ChangeRegion, this leaves metric unchanged and does not reset Global.
		g.region = r;
		PlayerPrefs.SetInt ("region", g.region);

		GoogleAnalytics.Client.SendEventHit("language", "select", g.regionlabel[g.region], 0, false);

		if (g.RecentLegal ()) {
			g.switchscreen (2);
		} else { 
			g.switchscreen (3);
		}
	}

	void LateUpdate ()
	{
		Global g = Global.Instance;

		// Because lastregion is not updated while screen is 0, the toggles sync as soon as a later
		// screen is shown.
		if ((g.region != lastregion) && (g.screen > 0)) {
			lastregion = g.region;

			switch (g.region) {
			case 0:
				region1.GetComponent <Toggle> ().isOn = true; 
				settingsregion1.GetComponent <Toggle> ().isOn = true; 
				break;
			case 1:
				region2.GetComponent <Toggle> ().isOn = true; 
				settingsregion2.GetComponent <Toggle> ().isOn = true; 
				break;
			case 2:
				region3.GetComponent <Toggle> ().isOn = true; 
				settingsregion3.GetComponent <Toggle> ().isOn = true; 
				break;
			case 3:
				region4.GetComponent <Toggle> ().isOn = true; 
				settingsregion4.GetComponent <Toggle> ().isOn = true; 
				break;
			}
		}
	}			
}
