/*
 * Turns drags on the two SRL handles into changes of Global srlradius or srlheight, clamped to
 * 0..1. It then has SRLRope rebuild the scene, and on the first frame it pushes both values once.
 */
using UnityEngine;

public class SRLDrag : MonoBehaviour {
	Global g;
	bool firstupdate=true;
	GameObject rope;
	SRLRope ropescript;
	float newheight, newradius;
	
void Awake(){
	rope=GameObject.Find("Rope");
	ropescript=(SRLRope)rope.GetComponent(typeof(SRLRope));

}

	void Update () {
		// SRLRope starts its last values at 0, so this one-time push rebuilds the scene unless the
		// sliders map to within 0.01 of that.
		if (firstupdate) {
			ropescript.SetSRLHeight();
			ropescript.SetSRLRadius();
			firstupdate = false;
		}
	}
	
	void OnDrag(Vector2 delta) {
		g = Singleton<Global>.Instance;
		float deltaX = delta.x;
		float deltaY = delta.y;
		float multiplierNumber = deltaX;
		int screendimension = Screen.width;
		// The dominant drag axis wins. Vertical drags are negated and scaled by screen height.
		if (Mathf.Abs(deltaY) > Mathf.Abs(deltaX)) {
		multiplierNumber = -deltaY;
		screendimension = Screen.height;
		} 
		
		switch(name) {
		case "1. Work Radius":
			// A drag across the full screen dimension changes the value by 6 before clamping. For
			// example, 80 px on a 480 px wide screen adds 1.0.
			newradius=(float)g.srlradius + multiplierNumber * 6.0f / screendimension ;
		g.srlradius=Mathf.Clamp(newradius, 0f, 1f);
			ropescript.SetSRLRadius();
			break;

		case "2. Connection Height":
			newheight=(float)g.srlheight + multiplierNumber * 6.0f / screendimension;
			g.srlheight=Mathf.Clamp(newheight, 0f, 1f);
			ropescript.SetSRLHeight();
			break;		
		}
		
	}

}
