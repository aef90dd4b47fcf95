/*
 * Ties one SRL fall-arrest toggle to Global srlfad. It loads the saved choice, restores the toggle
 * shortly after start, and keeps it off until SRL step 4. A press stores the value, resets Global
 * and advances the SRL step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SetSRLFAD : MonoBehaviour,IPointerDownHandler {
	Global g;
	Toggle toggle;
	public int srlfad;
	int thisstep=4;
	void Start () {
		g = Singleton<Global>.Instance;

		g.srlfad = PlayerPrefs.GetInt("srlfad");

		// A saved value outside 0..2 falls back to 0.
		if (g.srlfad <0 || g.srlfad>2) {
			g.srlfad = 0;
		}


		toggle = GetComponent<Toggle>();
			Invoke("DelayedStart", .05f); // delay Start call because of race condition. updates to ui didn't take effect during start call

	}
	void DelayedStartxx(){
		g = Singleton<Global>.Instance;
		if (g.srlstep <thisstep){
			g.srlfad=-1;
			toggle.interactable=false;
		}
		toggle.isOn = (srlfad == g.srlfad);
	}

	void DelayedStart(){
		g = Singleton<Global>.Instance;
		
		
		if (g.srlstep <thisstep){
			toggle.interactable=true;
			toggle.isOn = false;
			toggle.interactable=false;

		} else{
			
			toggle.interactable=true;
			toggle.isOn = (srlfad == g.srlfad);
			toggle.interactable=false;

		}
	
	
	
	}

	void Update () {
		g = Singleton<Global>.Instance;
			// Below step 4 the toggle is forced off and left non-interactable. From step 4 on,
			// interactable stays true.
			toggle.interactable=(g.srlstep >= thisstep);
		
		if (g.srlstep <thisstep){
			toggle.interactable=true;
			toggle.isOn = false;
			toggle.interactable=false;
		} 
	}

	public void OnPointerDown(PointerEventData data){

		g = Singleton<Global>.Instance;
		g.srlfad=srlfad;
		Debug.Log ("Reseting for SRL FAD Change");
		// Global is reset on every press, before the choice is saved.
		g.Reset();
		PlayerPrefs.SetInt("srlfad", g.srlfad);

		
		g.srlcurrentstep=thisstep;
		// Only a press made while exactly at step 4 moves the SRL step on to 5.
		if (g.srlstep==thisstep){
			g.SetSRLStep(thisstep+1);
		}
		
	}


}
