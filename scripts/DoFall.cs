/*
 * Runs a fall simulation from one button that toggles between starting a fall and resetting it,
 * with all shared state held on the Global singleton. Starting a fall sets drag on each child
 * rigidbody of the rope and broadcasts DoFall to the man's hierarchy. It then schedules an
 * analytics event built from on-screen label and value texts. While falling, Update watches the
 * man's speed and extends the rope once, by a stretch that depends on the calculation type.
 */
using UnityEngine;

public class DoFall : MonoBehaviour {

	public void ClickCalculate () {
		Global global = Global.Instance;

		// Because falling is the toggle, a second click resets the scene rather than restarting
		// the fall.
		if (global.falling) {
			global.Reset();
		}
		else {
			global.falling = true;

			foreach (Transform child in global.rope.transform)
			{
				child.rigidbody.drag = 1f;
			}

			// RequireReceiver makes Unity log an error if nothing in the man's hierarchy handles
			// DoFall.
			global.man.BroadcastMessage("DoFall", SendMessageOptions.RequireReceiver);

			// GA is called by name as a string, so renaming the method silently stops the
			// analytics event.
			Invoke("GA",0.1f);
		}
	}

	private void GA () {
		Global global = Global.Instance;
		
		string s = string.Empty;
		if (global.recommended)
		{
			s = "Recommended";
		}
		else
		{
			s = "Not-Recommended";
		}
		s = s + "; ";
		if (global.calctype == 0)
		{
			// Find needs these exact object names; if one is missing, Find returns null and
			// GetComponent throws.
			s = s + GameObject.Find("Lanyard Connection Height Label").GetComponent<UnityEngine.UI.Text>().text + " ";
			s = s + GameObject.Find("Lanyard Connection Height Value").GetComponent<UnityEngine.UI.Text>().text + "; ";
			s = s + GameObject.Find("Lanyard Length Label").GetComponent<UnityEngine.UI.Text>().text + " ";
			s = s + GameObject.Find("Lanyard Length Value").GetComponent<UnityEngine.UI.Text>().text + "; ";
			s = s + GameObject.Find("Lanyard FAD Label").GetComponent<UnityEngine.UI.Text>().text + " ";
			// Any lanyardfad value other than 0 or 1 appends no text here, and the same holds for
			// worktype and srlfad below.
			if (global.lanyardfad == 0)
			{
				s = s + RemoveLF(global.fadlanyardlabel1[global.region]);
			}
			if (global.lanyardfad == 1)
			{
				s = s + RemoveLF(global.fadlanyardlabel2[global.region]);
			}
		}
		else
		{
			s = s + GameObject.Find("SRL Connection Height Label").GetComponent<UnityEngine.UI.Text>().text + " ";
			s = s + GameObject.Find("SRL Connection Height Value").GetComponent<UnityEngine.UI.Text>().text + "; ";
			s = s + GameObject.Find("SRL Work Radius Label").GetComponent<UnityEngine.UI.Text>().text + " ";
			s = s + GameObject.Find("SRL Work Radius Value").GetComponent<UnityEngine.UI.Text>().text + "; ";
			s = s + GameObject.Find("SRL Work Type Label").GetComponent<UnityEngine.UI.Text>().text + " ";
			if (global.worktype == 0)
			{
				s = s + RemoveLF(global.worktypelabel1[global.region]);
			}
			if (global.worktype == 1)
			{
				s = s + RemoveLF(global.worktypelabel2[global.region]);
			}
			if (global.worktype == 2)
			{
				s = s + RemoveLF(global.worktypelabel3[global.region]);
			}
			s = s + "; " + GameObject.Find("SRL FAD Label").GetComponent<UnityEngine.UI.Text>().text + " ";
			if (global.srlfad == 0)
			{
				s = s + RemoveLF(global.fadlabel1[global.region]);
			}
			if (global.srlfad == 1)
			{
				s = s + RemoveLF(global.fadlabel2[global.region]);
			}
			if (global.srlfad == 2)
			{
				s = s + RemoveLF(global.fadlabel3[global.region]);
			}
		}
		s = s + "; ";
		// The clearance box is reported only when recommended, or when the recommendation toggle
		// for the active calctype is off.
		if (global.recommended || (global.calctype == 0 && (! global.lanyardreco.isOn)) || (global.calctype == 1 && (! global.srlreco.isOn)))
		{
			s = s + GameObject.Find("Fall Clearance Box Label").GetComponent<UnityEngine.UI.Text>().text + " ";
			s = s + GameObject.Find("Fall Clearance Box Value").GetComponent<UnityEngine.UI.Text>().text + "; ";
		}
		s = s + GameObject.Find("Results1 Label").GetComponent<UnityEngine.UI.Text>().text + " ";
		s = s + GameObject.Find("Results1 Value").GetComponent<UnityEngine.UI.Text>().text + "; ";
		s = s + GameObject.Find("Results2 Label").GetComponent<UnityEngine.UI.Text>().text + " ";
		s = s + GameObject.Find("Results2 Value").GetComponent<UnityEngine.UI.Text>().text + "; ";

		GoogleAnalytics.Client.SendEventHit("calculate", global.calctypelabel[global.calctype], s, -1, false);
	}

	void Update () {
		Global global = Global.Instance;

		if (global.falling)
		{
			float velocity = global.man.rigidbody.velocity.magnitude;
			// The first frame slower than the last one is taken as the arrest, and clearing nofad
			// keeps the extension to one per fall.
			if (velocity < global.lastvel && global.nofad)
			{
				global.nofad = false;
				Debug.Log("stopping");
				
				if (global.calctype == 0)
				{
					// Lerp clamps its factor to 0..1, so with minstretch 2, maxstretch 6,
					// lanyardlength 0.5 and a fad value of 3, the step is 4 * 3 / 12 = 1.
					global.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement,  (float)(Mathf.Lerp (global.minstretch, global.maxstretch, (float)global.lanyardlength) * global.lanyardfadvalues[global.lanyardfad] / 12f));
				}
				else
				{
					global.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, (float)(Mathf.Lerp (global.minstretchsrl, global.maxstretchsrl, (float)global.linelength) * global.srlfadvalues[global.srlfad] / 12f));
				}
			}
			// This updates on every falling frame, including the one that triggered the extension.
			global.lastvel = velocity;
		}
	}

	public void ResetLanyard () {
		Global global = Global.Instance;
		
		Debug.Log ("Do Fall ResetLanyard");
		global.falling = false;
		// A kinematic body is no longer moved by physics, so the man stays put.
		global.man.rigidbody.isKinematic = true;
	}

	string RemoveLF(string s)
	{
		// Labels may hold line breaks, which would otherwise split the single-line analytics text.
		return s.Replace("\r", string.Empty).Replace("\n", string.Empty);
	}
}
