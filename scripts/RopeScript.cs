/*
 * Keeps a lanyard-mode rope in step with the shared Global settings held in
 * Singleton<Global>.Instance. Each Set method compares the current Global value with the last one
 * it saw and only acts on a real change. On a change it scales the first rope node's length and
 * calls LanyardCamera or SRLCamera. Those methods recalculate the results, collapse any rope
 * extension and place the beams and the man. They then rebuild the rope through RegenRope, which
 * sets drag on every segment according to calctype.
 */
using UnityEngine;

public class RopeScript : MonoBehaviour {
	Global g;
	double lastlength=0;
	double lastheight=0;
	/// <summary>
	/// lastfad and lastregion are compared with equality only, so the first call acts whenever the
	/// Global value differs from these starting values.
	/// </summary>
	int lastfad=48;
	int lastregion=0;
	GameObject lengthbar, fadbar, dringbar, safetybar;
	GameObject boxclearance, boxclearance1, boxclearance2, boxwarning, boxwarning1, boxwarning2;
	GameObject cam;
	
	/// <summary>
	/// Recolours the rope every frame: red only in lanyard mode while step 2 is current, black
	/// otherwise.
	/// </summary>
	void Update () {
		g = Singleton<Global>.Instance;
		if(g.calctype==0){
			if (g.lanyardcurrentstep==2){
				g.ur.RopeMaterial.color=g.millerred;
			}else{
				g.ur.RopeMaterial.color=g.millerblack;
			}

		}else{ //SRL
			g.ur.RopeMaterial.color=g.millerblack;
		}
	}
	void Awake(){
	}
	void Start () {
		
		g = Singleton<Global>.Instance;
		g.year=System.DateTime.Now.Year.ToString();
		
	}


	public void SetLanyardLength () {
		
		g = Singleton<Global>.Instance;
		double length = g.LanyardSliderLength(g.lanyardlength);
		

		// Changes of 0.01 or less are ignored, so small slider jitter does not rebuild the rope.
		if (Mathf.Abs((float)(length - lastlength)) > .01f) {

			lastlength = length;
	
			// The stretch factor runs between minstretch and maxstretch according to the raw
			// slider value; a slider at 0.5 gives their midpoint.
			g.ur.RopeNodes[0].fLength = (float)(length *  Mathf.Lerp(g.minstretch, g.maxstretch, (float)g.lanyardlength));
			LanyardCamera();

		}

	}

	public void SetSRLLength () {
		
		g = Singleton<Global>.Instance;
		double length = g.linelength;
		

		if (Mathf.Abs((float)(length - lastlength)) > .01f) {

			lastlength = length;
			

			// The Lerp factor is the line length itself, and Mathf.Lerp clamps it to 0..1, so any
			// length of 1 or more uses maxstretchsrl.
			g.ur.RopeNodes[0].fLength = (float)(length * Mathf.Lerp(g.minstretchsrl, g.maxstretchsrl, (float)length));

			SRLCamera();

		}

	}

	public void SetLanyardHeight () {

		g = Singleton<Global>.Instance;
		double height = g.LanyardSliderHeight(g.lanyardheight);

		if (Mathf.Abs((float)(height - lastheight)) > .01f) {

			lastheight = height;

			LanyardCamera();

		}

	}
	
	public void SetLayardFAD(){

		g = Singleton<Global>.Instance;
		
		int fad = g.lanyardfad;


		if (lastfad != fad) {
			lastfad = fad;
			LanyardCamera();
		}
		
		
	}
	public void SetLanyardRegion(){
		
		g = Singleton<Global>.Instance;
		int region = g.region;  

		if (lastregion != region) {
			lastregion = region;
			LanyardCamera();
		}
		
		
	}
	
public void SRLCamera(){
		
		g = Singleton<Global>.Instance;
		g.CalculateSRL();
	
		g.falling=false;
	
	
	ResetLabels();
	// Any current extension is undone by extending by its negative, which brings the rope back to
	// its base length before the rebuild.
	if (g.ur.m_fCurrentExtension !=0)
		g.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, -g.ur.m_fCurrentExtension);
	
		g.lastvel=0;
		g.nofad=true;
	
	
		RegenRope();
	
	}
	


public void LanyardCamera(){
		g = Singleton<Global>.Instance;
		g.CalculateLanyard();
	
		g.falling=false;
	
	
	
		ResetLabels();
	
		if (g.ur.m_fCurrentExtension !=0)
			g.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, -g.ur.m_fCurrentExtension);
	
		g.lastvel=0;
		g.nofad=true;

	
		Vector3 position;

	
		position = g.ibeamtop.transform.localPosition;
		// The top beam sits 1.25 above the fall clearance.
		position.y = (float)g.fallclearance+1.25f;
		g.ibeamtop.transform.localPosition = position;

	
	
		position = g.ibeambottom.transform.localPosition;
		// The bottom beam sits the connection height below the fall clearance.
		position.y = (float)g.fallclearance - (float)g.LanyardSliderHeight(g.lanyardheight);
		g.ibeambottom.transform.localPosition = position;

		
	
	
		position.x = 1.0f;
		// With fall clearance 20 and length 6, a height of 12 exceeds 11, so the man goes to
		// 20-6-2.25 = 11.75. A height of 10 puts him 3 above the bottom beam, at 13.
		if ( (float)g.LanyardSliderHeight(g.lanyardheight)  >  (float) g.LanyardSliderLength(g.lanyardlength)+5) {

			position.y = (float)g.fallclearance - (float)g.LanyardSliderLength(g.lanyardlength) - 2.25f ;

		} else {
			position.y += 3f;

		}
		
		position.z = 0.0f;
	
		g.man.transform.localPosition = position;
	
		// Re-applies a 1.99 extension when the rope is at zero extension after the reset above.
		if (g.ur.m_fCurrentExtension == 0)
			g.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, 1.99f);
		RegenRope();


	
	}
	
	public void ResetLabels(){
		g = Singleton<Global>.Instance;

	}


	
	public void ResetRope() {
		g = Singleton<Global>.Instance;

		g.nofad=true;
		g.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, -1 * g.ur.m_fCurrentExtension);
		RegenRope();
	}
	
	public void RegenRope(){
		g = Singleton<Global>.Instance;

		g.ur.Regenerate(false);
		

		// Segment drag is 10 for the lanyard and 50 for the SRL, which damps SRL swings harder.
		foreach (Transform segment in g.rope.transform) {
			if(g.calctype==0){ //LANYARD
				segment.rigidbody.drag=10f;

			}else{ //SRL
				segment.rigidbody.drag=50f;

			}
		}

	}
	
	
}
