/*
 * Keeps the calculation-type toggles on both the main and the settings screens in line with
 * Global.calctype. That value is read from and written to PlayerPrefs under "calctype". Start
 * loads it, DelayedStart switches the subscreen, and Update watches for changes and sets all four
 * toggles.
 */
using UnityEngine;
using UnityEngine.UI;

public class CalcTypeSelection : MonoBehaviour
{

    private int lastcalctype = -1;
    public GameObject calctype1;
    public GameObject calctype2;
    public GameObject settingscalctype1;
    public GameObject settingscalctype2;
 	private Text label;
	private Text settingslabel;
	private GameObject calctype;

	
	void Start ()
	{
		Global g = Global.Instance;

		g.calctype = PlayerPrefs.GetInt("calctype");
		// A missing key reads as 0, and any stored value outside 0..1 also falls back to 0.
		if (g.calctype < 0 || g.calctype > 1)
			g.calctype = 0;

        Invoke("DelayedStart",0.05f);
    }


    private void DelayedStart ()
    {
		Global g = Global.Instance;

		g.switchsubscreen (g.calctype);

		// Update is called here so the toggles are applied straight away, but it only acts once
		// g.screen is above 0.
		Update ();
    }

	public void SelectCalcType (int r)
    {

		Global g = Global.Instance;

		if (g.screen > 0) {         // so it won't fire at startup and overwrite texts
			switch (r) {
			case 0:
				calctype = calctype1;
				label = calctype1.GetComponentInChildren<Text> ();
				settingslabel = settingscalctype1.GetComponentInChildren<Text>();
				break;
			case 1:
				calctype = calctype2;
				label = calctype2.GetComponentInChildren<Text> ();
				settingslabel = settingscalctype2.GetComponentInChildren<Text>();
				break;
			}
		}

      // calctype and label come from the branch above. An r other than 0 or 1 leaves the earlier
      // selection in use.
      if (g.screen == 3)
       {


			if (calctype.GetComponent<Toggle>().isOn) {
				label.color = g.millerblue;
			} else {
                label.color = g.millergrey;
			}
		}

	}


    public void ChangeCalcType(int c)
    {
		Global g = Global.Instance;

		g.calctype = c;
		PlayerPrefs.SetInt("calctype", g.calctype);

		GoogleAnalytics.Client.SendScreenHit(g.calctypelabel[c]);
    }

	/// <summary>
	/// This saves the type like ChangeCalcType but moves to screen 4 instead of sending an
	/// analytics hit.
	/// </summary>
	public void PickCalcType(int c)
	{
		Global g = Global.Instance;

		g.calctype = c;
		PlayerPrefs.SetInt("calctype", g.calctype);

		g.switchscreen (4);
		
	}

 
   
	void Update ()
	{
		Global g = Global.Instance;

		// lastcalctype starts at -1, so the first pass after screen becomes positive always syncs
		// the toggles.
		if (g.calctype != lastcalctype && g.screen > 0) {  // so it won't fire at startup and overwrite text
	
			lastcalctype = g.calctype;

			switch (g.calctype) {
			case 0:
				calctype1.GetComponent<Toggle> ().isOn = true;
				calctype2.GetComponent<Toggle> ().isOn = false;
				settingscalctype1.GetComponent<Toggle>().isOn = true;
				settingscalctype2.GetComponent<Toggle>().isOn = false;
				break;
			case 1:
				calctype1.GetComponent<Toggle> ().isOn = false;
				calctype2.GetComponent<Toggle> ().isOn = true;
		        settingscalctype1.GetComponent<Toggle>().isOn = false;
		        settingscalctype2.GetComponent<Toggle>().isOn = true;
				break;
			}

			g.switchsubscreen (g.calctype);
		}


	}


}
