/*
 * A click sets falling. While falling, it tracks the man's speed each frame, and on the first
 * frame the speed drops it pays out the FAD distance once, in feet and scaled by stretch.
 */
using UnityEngine;

public class SRLUncoil : MonoBehaviour {

	void Update () {
		Global g = Singleton<Global>.Instance;
		if (g.falling) {
			float vel=g.man.rigidbody.velocity.magnitude;
			// nofad is set back to true by the reset code, so the extension happens only once per
			// fall.
			if (vel < g.lastvel && g.nofad) {
				g.nofad=false;
				g.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, (Mathf.Lerp(g.minstretch, g.maxstretch, (float)g.srlheight))* (float)g.srlfadvalues[g.srlfad] / 12.0f );

			}
			g.lastvel=vel;
		}
	}
	void OnClick(){
		Global g = Singleton<Global>.Instance;
		
		g.falling=true;
	}
}
