using UnityEngine;

/// <summary>
/// Keeps the lanyard rope, beams and worker in step with Global. Each setter rebuilds the scene
/// only when its value has changed.
/// </summary>
public class RopeScript : MonoBehaviour {
	Global a;
	double lastlength=0;
	double lastheight=0;
	int lastfad=48;
	int lastregion=0;
	GameObject lengthbar, fadbar, dringbar, safetybar;
	GameObject boxclearance, boxclearance1, boxclearance2, boxwarning, boxwarning1, boxwarning2;
	GameObject cam;
	
	/// <summary>
	/// The lanyard rope shows red only while the lanyard is on step 2. In every other case it is
	/// black, and the SRL rope is always black.
	/// </summary>
	void Update () {
		a = Singleton<Global>.Instance;
		if(a.calctype==0){
			if (a.lanyardcurrentstep==2){
				a.ur.RopeMaterial.color=a.millerred;
			}else{
				a.ur.RopeMaterial.color=a.millerblack;
			}

		}else{ //SRL
			a.ur.RopeMaterial.color=a.millerblack;
		}
	}
	void Awake(){
	}
	void Start () {
		
		a = Singleton<Global>.Instance;
		System.DateTime currentTime=new System.DateTime();
		currentTime=System.DateTime.Now;
		a.year=currentTime.Year.ToString();
		
	}


	public void SetLanyardLength () {
		
		a = Singleton<Global>.Instance;
		double length = a.LanyardSliderLength(a.lanyardlength);
		

		// Changes of 0.01 or less are ignored, so slider jitter does not rebuild the rope.
		// lastlength starts at 0, so the first length above 0.01 always rebuilds.
		if (Mathf.Abs((float)(length - lastlength)) > .01f) {

			lastlength = length;
	
			// The stretch factor moves from minstretch to maxstretch with the slider's 0..1
			// position. Example: length 6, stretch 1 to 1.2, slider 0.5 gives 6 * 1.1 = 6.6.
			a.ur.RopeNodes[0].fLength = (float)(length *  Mathf.Lerp(a.minstretch, a.maxstretch, (float)a.lanyardlength));
			LanyardCamera();

		}

	}

	public void SetSRLLength () {
		
		a = Singleton<Global>.Instance;
		double length = a.linelength;
		

		if (Mathf.Abs((float)(length - lastlength)) > .01f) {

			lastlength = length;
			

			// Mathf.Lerp clamps its t to 0..1, so any length of 1 or more uses maxstretchsrl.
			a.ur.RopeNodes[0].fLength = (float)(length * Mathf.Lerp(a.minstretchsrl, a.maxstretchsrl, (float)length));

			SRLCamera();

		}

	}

	public void SetLanyardHeight () {

		a = Singleton<Global>.Instance;
		double height = a.LanyardSliderHeight(a.lanyardheight);

		if (Mathf.Abs((float)(height - lastheight)) > .01f) {

			lastheight = height;

			LanyardCamera();

		}

	}
	
	public void SetLayardFAD(){

		a = Singleton<Global>.Instance;
		
		int fad = a.lanyardfad;


		// lastfad starts at 48, so the first call rebuilds unless fad is 48.
		if (lastfad != fad) {
			lastfad = fad;
			LanyardCamera();
		}
		
		
	}
	public void SetLanyardRegion(){
		
		a = Singleton<Global>.Instance;
		int region = a.region;  

		if (lastregion != region) {
			lastregion = region;
			LanyardCamera();
		}
		
		
	}
	
public void SRLCamera(){
		
		a = Singleton<Global>.Instance;
		a.CalculateSRL();
	
		a.falling=false;
	
	
	ResetLabels();
	// Takes off any extension left by the last fall so the next fall starts from the base length.
	if (a.ur.m_fCurrentExtension !=0)
		a.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, -a.ur.m_fCurrentExtension);
	
		// Clearing these re-arms the one-shot extension in SRLUncoil.
		a.lastvel=0;
		a.nofad=true;
	
	
		RegenRope();
	
	}
	


public void LanyardCamera(){
		a = Singleton<Global>.Instance;
		a.CalculateLanyard();
	
		a.falling=false;
	
	
	
		ResetLabels();
	
		if (a.ur.m_fCurrentExtension !=0)
			a.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, -a.ur.m_fCurrentExtension);
	
		a.lastvel=0;
		a.nofad=true;

	
		Vector3 position;

	
		position = a.ibeamtop.transform.localPosition;
		// The top beam sits 1.25 above the clearance height.
		position.y = (float)a.fallclearance+1.25f;
		a.ibeamtop.transform.localPosition = position;

	
	
		position = a.ibeambottom.transform.localPosition;
		position.y = (float)a.fallclearance - (float)a.LanyardSliderHeight(a.lanyardheight);
		a.ibeambottom.transform.localPosition = position;

		
	
	
		// position still holds the bottom beam's values, so x and z are set again here.
		position.x = 1.0f;
		// If height is more than length + 5 above, the worker hangs length + 2.25 below clearance,
		// else 3 above the bottom beam. Example: clearance 18.5, height 12, length 6 gives y
		// 10.25.
		if ( (float)a.LanyardSliderHeight(a.lanyardheight)  >  (float) a.LanyardSliderLength(a.lanyardlength)+5) {

			position.y = (float)a.fallclearance - (float)a.LanyardSliderLength(a.lanyardlength) - 2.25f ;

		} else {
			position.y += 3f;

		}
		
		position.z = 0.0f;
	
		a.man.transform.localPosition = position;
	
		// Adds the 1.99 extension only when the rope has no extension at that moment.
		if (a.ur.m_fCurrentExtension == 0)
			a.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, 1.99f);
		RegenRope();


	
	}
	
	public void ResetLabels(){
		a = Singleton<Global>.Instance;

	}


	
	public void ResetRope() {
		a = Singleton<Global>.Instance;

		a.nofad=true;
		a.ur.ExtendRope(UltimateRope.ERopeExtensionMode.LinearExtensionIncrement, -1 * a.ur.m_fCurrentExtension);
		RegenRope();
	}
	
	/// <summary>
	/// Drag goes on the segments that exist after Regenerate: 10 for the lanyard, 50 for the SRL.
	/// </summary>
	public void RegenRope(){
		a = Singleton<Global>.Instance;

		a.ur.Regenerate(false);
		

		foreach (Transform segment in a.rope.transform) {
			if(a.calctype==0){ //LANYARD
				segment.rigidbody.drag=10f;

			}else{ //SRL
				segment.rigidbody.drag=50f;

			}
		}

	}
	
	
}
