/*
 * Ties one lanyard fall-arrest toggle to Global lanyardfad. It loads the saved choice on start and
 * keeps the toggle off and locked until lanyard step 3 is reached. A press stores its value and
 * moves the step sequence on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SetLanyardFAD : MonoBehaviour,IPointerDownHandler {
	Global g;
	Toggle toggle;
	public int lanyardfad;
	int thisstep=3;
	void Start () {
		g = Singleton<Global>.Instance;

		g.lanyardfad = PlayerPrefs.GetInt("lanyardfad");

		// GetInt gives 0 for a missing key. Only values outside 0..1 fall back to 1.
		if ( g.lanyardfad <0 || g.lanyardfad>1) {
			g.lanyardfad = 1;
		}


		toggle = GetComponent<Toggle>();
			Invoke("DelayedStart", .05f); // delay Start call because of race condition. updates to ui didn't take effect during start call

	}

void DelayedStart(){
		g = Singleton<Global>.Instance;
		
		
		// Before step 3 the toggle is forced off. interactable is briefly enabled so isOn can be
		// written, then disabled again.
		if (g.lanyardstep <thisstep){
			toggle.interactable=true;
			toggle.isOn = false;
			toggle.interactable=false;

		} else{
			
			toggle.interactable=true;
			toggle.isOn = (lanyardfad == g.lanyardfad);
			toggle.interactable=false;

		}
	
	
	
	}

	void Update () {
		g = Singleton<Global>.Instance;

		toggle.interactable=true;
		
		if (g.lanyardstep <thisstep){
			toggle.isOn = false;
			toggle.interactable=false;
		}
	}

	public void OnPointerDown(PointerEventData data){

		g = Singleton<Global>.Instance;
		g.lanyardfad=lanyardfad;
		PlayerPrefs.SetInt("lanyardfad", g.lanyardfad);

		
		// A press makes step 3 current, but advances lanyardstep only when it is exactly at this
		// step.
		g.lanyardcurrentstep=thisstep;
		if (g.lanyardstep==thisstep){
			g.SetLanyardStep(thisstep+1);
		}
		
	}


}
