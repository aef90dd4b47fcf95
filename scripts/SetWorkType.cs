using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SetWorkType : MonoBehaviour,IPointerDownHandler {
	Global g;
	Toggle toggle;
	public int worktype;
	int thisstep=3;

	void Start () {

		g = Singleton<Global>.Instance;

		// A missing key reads as 0. Values outside 0..2 fall back to 0.
		g.worktype = PlayerPrefs.GetInt("worktype");
		

		if (g.worktype <0 || g.worktype>2) {
			g.worktype = 0;
		}


		toggle = GetComponent<Toggle>();
			Invoke("DelayedStart", .05f); // delay Start call because of race condition. updates to ui didn't take effect during start call

	}


	void DelayedStart(){
		g = Singleton<Global>.Instance;
		

			toggle.isOn = (worktype == g.worktype);

	
	
	
	}

	void Update () {
		g = Singleton<Global>.Instance;

		toggle.interactable=true;
		
		
	}

	public void OnPointerDown(PointerEventData data){

		g = Singleton<Global>.Instance;
		// g.Reset runs on every press, whether or not the work type changed.
		if (g.worktype != worktype) {
			g.worktype=worktype;
			Debug.Log ("Reseting for Worktype Change");
			g.Reset();
		} else {
			g.worktype=worktype;
		}
		g.worktype=worktype;
		Debug.Log ("Reseting for Worktype Change");
		g.Reset();
		PlayerPrefs.SetInt("worktype", g.worktype);
		
		g.srlcurrentstep=thisstep;
		// Moves to step 4 only if step 3 is the furthest step reached.
		if (g.srlstep==thisstep){
			g.SetSRLStep(thisstep+1);
		}
		
	}


}
