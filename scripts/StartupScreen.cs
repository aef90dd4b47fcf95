using UnityEngine;

public class StartupScreen : MonoBehaviour {
	Global a;


	void Awake(){
		// The desktop window is fixed at 640x960, portrait, and not fullscreen.
		if ( (Application.platform==RuntimePlatform.OSXPlayer)
		     || (Application.platform==RuntimePlatform.WindowsPlayer) ){
			Screen.SetResolution (640, 960, false);
		}

		// UI references go into Global during Awake, so they are set before any Start reads them.
		a = Singleton<Global>.Instance;
		a.label1=GameObject.Find("Results1 Label").GetComponent<UnityEngine.UI.Text>();
		a.label2=GameObject.Find("Results2 Label").GetComponent<UnityEngine.UI.Text>();
		a.value1=GameObject.Find("Results1 Value").GetComponent<UnityEngine.UI.Text>();
		a.value2=GameObject.Find("Results2 Value").GetComponent<UnityEngine.UI.Text>();
		a.warningboxoutline=GameObject.Find("WARNINGS").GetComponent<UnityEngine.UI.Outline>();

		a.circleicon=GameObject.Find("Circle Icon");
		a.circleiconcolor=a.circleicon.GetComponent<UnityEngine.UI.Image>();

a.warningicon=GameObject.Find("Warning Icon");

		a.warning=GameObject.Find("WARNING TEXT").GetComponent<UnityEngine.UI.Text>();
		a.warningtitle=GameObject.Find("WARNING TITLE").GetComponent<UnityEngine.UI.Text>();

	}

	
	void Start () {
		a = Singleton<Global>.Instance;

		// switchscreen indexes this array. firstscreen opens either 1 or 3.
		a.screens[0]= GameObject.Find("WHITE SCREEN");
		a.screens[1]= GameObject.Find("SELECT REGION SCREEN");
		a.screens[2]= GameObject.Find("DISCLAIMER SCREEN");
		a.screens[3]= GameObject.Find("SELECT CALCULATION TYPE SCREEN");
		a.screens[4]= GameObject.Find("CALCULATOR SCREEN");
		
		a.subscreens[0]=GameObject.Find("LANYARD SUBSCREEN");
		a.subscreens[1]=GameObject.Find("SRL SUBSCREEN");

		a.collagebackground=GameObject.Find ("BACKGROUND");


		// The 0.1 s delay falls after the toggles' 0.05 s DelayedStart calls.
		Invoke("firstscreen",.1f);
		
	}
	
	void firstscreen(){
		a = Singleton<Global>.Instance;

		
		if (a.RecentLegal()) {
			a.switchscreen(1);
		} else {
			a.switchscreen(3);
		}
		
	}


}
