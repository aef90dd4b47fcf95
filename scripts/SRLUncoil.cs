using UnityEngine;

public class SRLUncoil : MonoBehaviour {

	void Update () {
		Global a = Singleton<Global>.Instance;
		if (a.falling) {
			float vel=a.man.rigidbody.velocity.magnitude;
			// When speed first drops during a fall, the rope extends once by stretch *
			// srlfadvalues[srlfad] / 12. nofad blocks repeats until a rebuild re-arms it.
			if (vel < a.lastvel && a.nofad) {
				a.nofad=false;
				a.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, (Mathf.Lerp(a.minstretch, a.maxstretch, (float)a.srlheight))* (float)a.srlfadvalues[a.srlfad] / 12.0f );

			}
			a.lastvel=vel;
		}
	}
	void OnClick(){
		Global a = Singleton<Global>.Instance;
		
		// A click starts the fall and the uncoil check.
		a.falling=true;
	}
}
