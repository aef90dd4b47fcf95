using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SetLanyardFAD : MonoBehaviour,IPointerDownHandler {
	Global a;
	Toggle toggle;
	public int lanyardfad;
	int thisstep=3;
	void Start () {
		a = Singleton<Global>.Instance;

		// GetInt returns 0 for a missing key. Values outside 0..1 fall back to 1.
		a.lanyardfad = PlayerPrefs.GetInt("lanyardfad");

		if ( a.lanyardfad <0 || a.lanyardfad>1) {
			a.lanyardfad = 1;
		}


		toggle = GetComponent<Toggle>();
			Invoke("DelayedStart", .05f); // delay Start call because of race condition. updates to ui didn't take effect during start call

	}

void DelayedStart(){
		a = Singleton<Global>.Instance;
		
		
		// isOn is set between enabling and disabling interactable. The toggle stays off until the
		// flow reaches step 3.
		if (a.lanyardstep <thisstep){
			toggle.interactable=true;
			toggle.isOn = false;
			toggle.interactable=false;

		} else{
			
			toggle.interactable=true;
			toggle.isOn = (lanyardfad == a.lanyardfad);
			toggle.interactable=false;

		}
	
	
	
	}

	void Update () {
		a = Singleton<Global>.Instance;

		// Unlocked each frame. Before step 3 it is forced off and locked again.
		toggle.interactable=true;
		
		if (a.lanyardstep <thisstep){
			toggle.isOn = false;
			toggle.interactable=false;
		}
	}

	public void OnPointerDown(PointerEventData data){

		a = Singleton<Global>.Instance;
		a.lanyardfad=lanyardfad;
		PlayerPrefs.SetInt("lanyardfad", a.lanyardfad);

		
		// Marks step 3 as current. The flow moves on only if 3 is the furthest step reached.
		a.lanyardcurrentstep=thisstep;
		if (a.lanyardstep==thisstep){
			a.SetLanyardStep(thisstep+1);
		}
		
	}


}
