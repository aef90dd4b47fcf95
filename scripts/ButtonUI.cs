/*
 * Button handlers that drive a panel Animator through its triggers and bools. The hamburger and
 * gear buttons first call Global.Reset.
 */
using UnityEngine;
using UnityEngine.UI;


public class ButtonUI : MonoBehaviour
{
	public Animator animator;

	public void ClickHamburger ()
	{
		Global g = Global.Instance;
		g.Reset();

		// These check the current state on layer 0, so the same button toggles between two panels:
		// Left or Main here, and the Right Panel bool for the gear.
		if (animator.GetCurrentAnimatorStateInfo (0).IsName ("Main Panel")) {
			animator.SetTrigger ("Left");
		} else {
			animator.SetTrigger ("Main");

		}

	}

	public void ClickRegion()
	{
		animator.SetTrigger("Region");
	}

	public void ClickCalc ()
	{
		animator.SetTrigger ("Calc");
	}

	public void ClickContact ()
	{
		animator.SetTrigger ("Contact");
	}

	public void ClickTech ()
	{
		animator.SetTrigger ("Tech");
	}

	public void ClickGear ()
	{
		Global g = Global.Instance;
		g.Reset();

		if (animator.GetCurrentAnimatorStateInfo (0).IsName ("Show Right Panel")) {
			animator.SetBool ("Right Panel", false);
		} else {
			animator.SetBool ("Right Panel", true);
		}
	}
	

	public void ClickSettings ()
	{
		if (animator.GetCurrentAnimatorStateInfo (0).IsName ("Settings")) {
			animator.SetBool ("Settings", false);
		} else {
			animator.SetBool ("Settings", true);
		}
	}


}
