/*
 * Prepares the app's UI at startup. Awake fixes the desktop window size and caches result, warning
 * and icon UI elements into Global by object name. Start fills the screen and subscreen arrays.
 * After a short delay it switches to the first screen, chosen by Global.RecentLegal.
 */
using UnityEngine;

public class StartupScreen : MonoBehaviour {
	Global g;


	void Awake(){
		// Only the Mac and Windows standalone players get a fixed 640x960 window; other platforms
		// keep their own resolution.
		if ( (Application.platform==RuntimePlatform.OSXPlayer)
		     || (Application.platform==RuntimePlatform.WindowsPlayer) ){
			Screen.SetResolution (640, 960, false);
		}

		g = Singleton<Global>.Instance;
		// Each named object must exist in the scene for its component to be cached.
		g.label1=GameObject.Find("Results1 Label").GetComponent<UnityEngine.UI.Text>();
		g.label2=GameObject.Find("Results2 Label").GetComponent<UnityEngine.UI.Text>();
		g.value1=GameObject.Find("Results1 Value").GetComponent<UnityEngine.UI.Text>();
		g.value2=GameObject.Find("Results2 Value").GetComponent<UnityEngine.UI.Text>();
		g.warningboxoutline=GameObject.Find("WARNINGS").GetComponent<UnityEngine.UI.Outline>();

		g.circleicon=GameObject.Find("Circle Icon");
		g.circleiconcolor=g.circleicon.GetComponent<UnityEngine.UI.Image>();

g.warningicon=GameObject.Find("Warning Icon");

		g.warning=GameObject.Find("WARNING TEXT").GetComponent<UnityEngine.UI.Text>();
		g.warningtitle=GameObject.Find("WARNING TITLE").GetComponent<UnityEngine.UI.Text>();

	}

	
	void Start () {
		g = Singleton<Global>.Instance;

		// Here index 1 holds the region screen and index 3 the calculation-type screen, the two
		// targets used in firstscreen.
		g.screens[0]= GameObject.Find("WHITE SCREEN");
		g.screens[1]= GameObject.Find("SELECT REGION SCREEN");
		g.screens[2]= GameObject.Find("DISCLAIMER SCREEN");
		g.screens[3]= GameObject.Find("SELECT CALCULATION TYPE SCREEN");
		g.screens[4]= GameObject.Find("CALCULATOR SCREEN");
		
		g.subscreens[0]=GameObject.Find("LANYARD SUBSCREEN");
		g.subscreens[1]=GameObject.Find("SRL SUBSCREEN");

		g.collagebackground=GameObject.Find ("BACKGROUND");


		// Runs 0.1 seconds later, after other Start methods have had a chance to run.
		Invoke("firstscreen",.1f);
		
	}
	
	void firstscreen(){
		g = Singleton<Global>.Instance;

		
		// When RecentLegal returns true the app opens at index 1, otherwise at index 3.
		if (g.RecentLegal()) {
			g.switchscreen(1);
		} else {
			g.switchscreen(3);
		}
		
	}


}
