using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SetSRLFAD : MonoBehaviour,IPointerDownHandler {
	Global a;
	Toggle toggle;
	public int srlfad;
	int thisstep=4;
	void Start () {
		a = Singleton<Global>.Instance;

		// A missing key reads as 0. Values outside 0..2 fall back to 0.
		a.srlfad = PlayerPrefs.GetInt("srlfad");

		if (a.srlfad <0 || a.srlfad>2) {
			a.srlfad = 0;
		}


		toggle = GetComponent<Toggle>();
			Invoke("DelayedStart", .05f); // delay Start call because of race condition. updates to ui didn't take effect during start call

	}
	void DelayedStartxx(){
		a = Singleton<Global>.Instance;
		if (a.srlstep <thisstep){
			a.srlfad=-1;
			toggle.interactable=false;
		}
		toggle.isOn = (srlfad == a.srlfad);
	}

	void DelayedStart(){
		a = Singleton<Global>.Instance;
		
		
		if (a.srlstep <thisstep){
			toggle.interactable=true;
			toggle.isOn = false;
			toggle.interactable=false;

		} else{
			
			toggle.interactable=true;
			toggle.isOn = (srlfad == a.srlfad);
			toggle.interactable=false;

		}
	
	
	
	}

	void Update () {
		a = Singleton<Global>.Instance;
			// While the flow is before step 4, isOn is forced off between enabling and disabling
			// interactable.
			toggle.interactable=(a.srlstep >= thisstep);
		
		if (a.srlstep <thisstep){
			toggle.interactable=true;
			toggle.isOn = false;
			toggle.interactable=false;
		} 
	}

	public void OnPointerDown(PointerEventData data){

		a = Singleton<Global>.Instance;
		a.srlfad=srlfad;
		Debug.Log ("Reseting for SRL FAD Change");
		// The scene resets before the choice is saved.
		a.Reset();
		PlayerPrefs.SetInt("srlfad", a.srlfad);

		
		a.srlcurrentstep=thisstep;
		// Moves to step 5 only if step 4 is the furthest step reached.
		if (a.srlstep==thisstep){
			a.SetSRLStep(thisstep+1);
		}
		
	}


}
