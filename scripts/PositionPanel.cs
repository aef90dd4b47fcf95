/*
 * Places the main, left or right panel horizontally from the shared PanelsPosition.position,
 * measured in screen widths. It recomputes only when that value or the screen width changes.
 */
using UnityEngine;

public class PositionPanel : MonoBehaviour
{
	private PanelsPosition panelsposition;
	private float lastposition;
	private float lastwidth;
	private RectTransform recttrans;

	void Start ()
	{
		panelsposition = GameObject.Find ("Side Panels").GetComponent <PanelsPosition> ();
	}
	
	void Update ()
	{	
		if ((panelsposition.position != lastposition) || (lastwidth != Screen.width)) {
			lastposition = panelsposition.position;
			lastwidth = Screen.width;
			recttrans = GetComponent <RectTransform> ();
			
			switch (this.name) {
			case "Main Panel":
				// Panels sit one screen width apart: at position 0.5 on an 800-wide screen, main
				// is at 400, left at -400 and right at 1200.
				recttrans.localPosition = new Vector2 (lastwidth * lastposition, 0f);
				break;
			case "Left Panel":
				recttrans.localPosition = new Vector2 (lastwidth * (lastposition - 1f), 0f);
				break;
			case "Right Panel":
				recttrans.localPosition = new Vector2 (lastwidth * (lastposition + 1f), 0f);
				break;
			}
		}
	}	
}
