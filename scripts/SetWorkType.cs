using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SetWorkType : MonoBehaviour,IPointerDownHandler {
	Global a;
	Toggle toggle;
	public int worktype;
	int thisstep=3;

	void Start () {

		a = Singleton<Global>.Instance;

		// A missing key reads as 0. Values outside 0..2 fall back to 0.
		a.worktype = PlayerPrefs.GetInt("worktype");
		

		if (a.worktype <0 || a.worktype>2) {
			a.worktype = 0;
		}


		toggle = GetComponent<Toggle>();
			Invoke("DelayedStart", .05f); // delay Start call because of race condition. updates to ui didn't take effect during start call

	}


	void DelayedStart(){
		a = Singleton<Global>.Instance;
		

			toggle.isOn = (worktype == a.worktype);

	
	
	
	}

	void Update () {
		a = Singleton<Global>.Instance;

		toggle.interactable=true;
		
		
	}

	public void OnPointerDown(PointerEventData data){

		a = Singleton<Global>.Instance;
		// a.Reset runs on every press, whether or not the work type changed.
		if (a.worktype != worktype) {
			a.worktype=worktype;
			Debug.Log ("Reseting for Worktype Change");
			a.Reset();
		} else {
			a.worktype=worktype;
		}
		a.worktype=worktype;
		Debug.Log ("Reseting for Worktype Change");
		a.Reset();
		PlayerPrefs.SetInt("worktype", a.worktype);
		
		a.srlcurrentstep=thisstep;
		// Moves to step 4 only if step 3 is the furthest step reached.
		if (a.srlstep==thisstep){
			a.SetSRLStep(thisstep+1);
		}
		
	}


}
