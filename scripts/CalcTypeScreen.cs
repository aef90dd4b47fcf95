/*
 * Registers the two calculation subscreens with Global at start, then switches between them by
 * index and reports each chosen screen's label to Google Analytics.
 */
using UnityEngine;
using UnityEngine.UI;


public class CalcTypeScreen : MonoBehaviour
{

	void Start ()
	{
        Global g = Global.Instance;

        g.subscreens[0] = GameObject.Find ("LANYARD SUBSCREEN");
        g.subscreens[1] = GameObject.Find ("SRL SUBSCREEN");
    }

    public void ChangeCalcType (int c)
    {
        Global g = Global.Instance;

        g.switchsubscreen(c);

        GoogleAnalytics.Client.SendScreenHit(g.calctypelabel[c]);
	}

}
