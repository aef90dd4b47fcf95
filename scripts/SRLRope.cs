/*
 * Lays out the SRL scene from the Global settings. The Set methods detect a change from the last
 * value they saw and call SRLCamera. SRLCamera recalculates the results and derives a total
 * clearance. It stacks the height, swing fall, FAD and safety bars down from that clearance,
 * resets the man and the rope, places the beams, man and camera, and regenerates the rope. Awake
 * must find every named object first, since SRLCamera uses them all.
 */
using UnityEngine;

public class SRLRope : MonoBehaviour {
	/// <summary>
	/// The UltimateRope component on this same object.
	/// </summary>
	UltimateRope ur;
	Global g;
	double lastradius=0;
	double lastheight=0;
	/// <summary>
	/// Starts at 24, which is no index into srlfadvalues, so the first SetSRLFAD always rebuilds.
	/// </summary>
	int lastfad=24;
	int lastregion=0;
	int lastworktype=0;
	
GameObject man, ibeamtop, ibeambottom;

GameObject heightbar, swingfallbar, fadbar, safetybar,clearancebar;
GameObject cam;
GameObject boxclearance, boxclearance1, boxclearance2, boxwarning, boxwarning1, boxwarning2;
	
	
/// <summary>
/// Looks up scene objects by exact name. A path with a slash selects a named child under a named
/// parent.
/// </summary>
void Awake(){
	ur = GetComponent<UltimateRope>();
	man=GameObject.Find("Man");
	ibeamtop=GameObject.Find("I-Beam Top");
	ibeambottom=GameObject.Find("I-Beam Bottom");
	cam=GameObject.Find("Lanyard Camera");
	heightbar=GameObject.Find("1. SRL Height Bar");
	swingfallbar=GameObject.Find("2. Swing Fall Bar");
	fadbar=GameObject.Find("3. FAD Bar");
	safetybar=GameObject.Find("4. Safety Bar");
	clearancebar=GameObject.Find("5. Fall Clearance");
	
	boxclearance = GameObject.Find("7. Fall Clearance");
	boxclearance1 = GameObject.Find("7. Fall Clearance/Label");
	boxclearance2 = GameObject.Find("7. Fall Clearance/Value");
	boxwarning = GameObject.Find("8. Warning");
	boxwarning1 = GameObject.Find("8. Warning/Label");
	boxwarning2 = GameObject.Find("8. Warning/Icon");

}
	
	void Start () {

		g = Singleton<Global>.Instance;
		g.year=System.DateTime.Now.Year.ToString();
	}


	
	public void SetSRLRadius () {
		
		g = Singleton<Global>.Instance;
		double radius = g.SRLSliderRadius(g.srlradius);
		
		// Differences of 0.01 or less leave the scene untouched.
		if (Mathf.Abs((float)(radius - lastradius)) > .01f) {
			lastradius = radius;

			SRLCamera();
		}
	}
	
	
	
	public void SetSRLHeight () {

		g = Singleton<Global>.Instance;
		double height = g.SRLSliderHeight(g.srlheight);
		
		if (Mathf.Abs((float)(height - lastheight)) > .01f) {
			
			lastheight = height;
			
			SRLCamera();
		}
		
	}
	
	public void SetSRLFAD(){

		g = Singleton<Global>.Instance;

		int fad = g.srlfad;


		// Exact equality: choosing the same FAD or work type again does nothing.
		if (lastfad != fad) {
			lastfad = fad;
			SRLCamera();
		}
		
		
	}
	public void SetSRLWT(){
		g = Singleton<Global>.Instance;

		int worktype = g.worktype;
		
		
		if (lastworktype != worktype) {
			lastworktype = worktype;
			SRLCamera();
		}
		
		
	}
	public void SetSRLRegion(){
		g = Singleton<Global>.Instance;

		int region = g.region;  
		
		if (lastregion != region) {
			lastregion = region;
			SRLCamera();
		}
		
		
	}
	
public void SRLCamera(){
		g = Singleton<Global>.Instance;

		g.CalculateSRL();
	
	ur.RopeNodes[0].fLength = (float)(g.linelength * Mathf.Lerp(g.minstretch, g.maxstretch, (float)g.srlheight));
	ur.RopeNodes[0].fLength = (float)g.linelength;
		
		Vector3 position;
	
		position = heightbar.transform.localPosition;
	
	float bartop, barlength, clearance, connectionheight;
	
	// Clearance is the connection height, plus swing fall, plus the FAD value divided by 12, plus
	// 3. With height 6, swing fall 2 and a FAD value of 24, that gives 6+2+2+3 = 13.
	clearance=(float)g.SRLSliderHeight(g.srlheight) + (float)g.swingfall + (float)g.srlfadvalues[g.srlfad]/12.0f +3.0f ;
	connectionheight=(float)g.SRLSliderHeight(g.srlheight)  ;
	bartop=clearance;

	// The bars stack down from clearance: height bar, swing fall, FAD, then safety. With the
	// numbers above their tops sit at 13, 7, 5 and 3.
	position.y = bartop;
		heightbar.transform.localPosition = position;
	

	position = heightbar.transform.localScale;
		
		position.y = connectionheight;
		heightbar.transform.localScale = position;


	// Each following bar's top is the previous top minus that bar's length.
	bartop=clearance-connectionheight;
	barlength=(float)g.swingfall;

	
		position = swingfallbar.transform.localPosition;
                position.y = bartop;
		swingfallbar.transform.localPosition = position;
	
		position = swingfallbar.transform.localScale;
                position.y = barlength;
                swingfallbar.transform.localScale = position;
		
		// The clearance bar starts where the height bar ends. Its scale, set below, is clearance
		// minus connection height: 7 in the example.
		position = clearancebar.transform.localPosition;
                position.y = bartop;
                clearancebar.transform.localPosition = position;
		
	
	bartop=bartop-barlength;
	barlength=(float)g.srlfadvalues[g.srlfad]/12.0f;

		position = fadbar.transform.localPosition;
                position.y = bartop;
		fadbar.transform.localPosition = position;
	
		position = fadbar.transform.localScale;
                position.y = barlength;
                fadbar.transform.localScale = position;
		
	
	bartop=bartop-barlength;
	barlength=3.0f;
	
		position = safetybar.transform.localPosition;
                position.y = bartop;
		safetybar.transform.localPosition = position;
	
		position = safetybar.transform.localScale;
                position.y = barlength;
                safetybar.transform.localScale = position;
	
		position = clearancebar.transform.localScale;
                position.y = clearance - (float)g.SRLSliderHeight(g.srlheight);
                clearancebar.transform.localScale = position;
	
	
	g.falling=false;
	// Calls ResetSRL on Man and its children, putting the figure back at its stored pose before it
	// is moved.
	man.BroadcastMessage ("ResetSRL");
	
	
	ResetLabels();
	if (ur.m_fCurrentExtension !=0)
		ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, -ur.m_fCurrentExtension);
	
		g.lastvel=0;
		g.nofad=true;
	
		position = ibeamtop.transform.localPosition;
		// Beam top sits 1.25 above clearance. The bottom beam sits at the foot of the height bar.
		position.y = clearance + 1.25f;
		ibeamtop.transform.localPosition = position;
	
		position = ibeambottom.transform.localPosition;
	
		position.y = clearance - (float)g.SRLSliderHeight(g.srlheight);
		ibeambottom.transform.localPosition = position;
		
		// The man is shifted left as the work radius grows: x = 3.5 minus the radius.
		position.x = 3.5f - (float)g.SRLSliderRadius(g.srlradius) ;
		
	
	
		// The man stands 3 above the bottom beam.
		position.y = clearance - (float)g.SRLSliderHeight(g.srlheight) + 3f  ;
	
		position.z = 0.0f;
	
	
		man.transform.localPosition = position;
	
	
	// Centres the camera on half of clearance + 0.25, with a size one larger than that half.
	// Example: clearance 13 gives y 6.625 and size 7.625.
	float campos = (clearance + 0.25f);
	
		position = cam.transform.position;
                position.y = campos/2;
                cam.transform.position = position;
                cam.camera.orthographicSize = campos/2 + 1;
	
		// Puts the 1.99 extension back after the zeroing above, then rebuilds the rope.
		if (ur.m_fCurrentExtension == 0)
			ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, 1.99f);
		ur.Regenerate(false);
		
		
		
	
	}
	
	public void ResetLabels(){
		g = Singleton<Global>.Instance;

	}


	
	
	
}
