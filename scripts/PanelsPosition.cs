/*
 * Holds the panel offset that PositionPanel reads and fires Animator triggers for the side panels.
 * The hamburger and gear actions first reset Global and send a screen hit.
 */
using UnityEngine;

public class PanelsPosition : MonoBehaviour
{
	public float position;
	public Animator animator;

	public PanelsPosition ()
	{
	}

	public void ClickHamburger ()
	{
		Global g = Global.Instance;

		g.Reset ();
		GoogleAnalytics.Client.SendScreenHit("Options");
		animator.SetTrigger("Right");
	}
	
	public void ClickGear ()
	{
		Global g = Global.Instance;

		g.Reset ();
		GoogleAnalytics.Client.SendScreenHit("Information");
		animator.SetTrigger("Left"); 
	}
		
	public void ClickMain ()
	{
		animator.SetTrigger("Main"); 
	} 
}
