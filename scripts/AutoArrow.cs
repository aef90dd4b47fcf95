/*
 * Each frame, this shows or hides every renderer under the object according to which named object
 * it is and the state in Global.Instance. For the arrow objects it also computes a top and bottom
 * height from the fall clearance and slider values and places the three child pieces to span that
 * range. Start must find the children "Top", "Middle" and "Bottom" before Update can move them.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoArrow : MonoBehaviour
{
	private float top;
	private float bottom;
	private float lasttop;
	private float lastbottom;
    private float lastlanyardheight = -1f;
    private float lastlanyardlength = -1f;
    private float lastsrlheight = -1f;
    private float lastsrlradius = -1f;
	private GameObject toparrow;
	private GameObject botarrow;
	private GameObject midarrow;
	private bool enable;
	private float srlrad;

	
	/// <summary>
	/// The three children must exist under these exact names; Update moves them whenever one of the
	/// arrow cases sets fall.
	/// </summary>
	void Start ()
	{
		toparrow = transform.FindChild("Top").gameObject;
		midarrow = transform.FindChild("Middle").gameObject;
		botarrow = transform.FindChild("Bottom").gameObject;
	}
	
	void Update () 
	{
		Global g = Global.Instance;
		// The raw global values are converted through Global's slider methods, and the arrow ends
		// are built from these results.
		float lanyardheight = (float)g.LanyardSliderHeight(g.lanyardheight);
		float lanyardlength = (float)g.LanyardSliderLength(g.lanyardlength);
		float srlheight = (float)g.SRLSliderHeight(g.srlheight);
		// Only the arrow cases set this flag. The display-only cases, and any object name not
		// listed, leave the child pieces where they are.
		bool fall = false;

        switch (this.name)
        {
         case "Lanyard-Arrow-1-Connection-Height":
            
            Renderer[] lanyardheightrenderers = GetComponentsInChildren<Renderer>();
            
            enable = g.falling == false && g.lanyardcurrentstep == 1 && g.calctype == 0;
         
            foreach (Renderer rend in lanyardheightrenderers)
                rend.enabled = enable;

            lastlanyardheight = lanyardheight;
            lastlanyardlength = lanyardlength;

            // The arrow hangs down from the fall clearance by the connection height. For example,
            // with clearance 6 and height 4 it spans from 6 down to 2.
            top = (float)g.fallclearance;
            bottom = top - lanyardheight;
            fall = true;
            break;
         case "Arrow-Fall-Clearance":
         
            Renderer[]  clearancerenderers = GetComponentsInChildren<Renderer>();
       
            enable = g.falling == true && g.recommended == true;
         
            foreach (Renderer rend in clearancerenderers)
                rend.enabled = enable;

         
            top = (float)g.fallclearance;
            bottom = 0f;

            fall = true;

			break;
         case "SRL-Arrow-1-Connection-Height":
         
            Renderer[] srlheightrenderers = GetComponentsInChildren<Renderer>();
       
            enable = g.falling == false && g.srlcurrentstep == 1 && g.calctype == 1;
         
            foreach (Renderer rend in srlheightrenderers)
                rend.enabled = enable;

            lastsrlheight = srlheight;

            // srlheight comes from the same SRLSliderHeight call, so bottom works out to the fall
            // clearance and the arrow spans from there up by the SRL height.
            top = (float)(g.fallclearance + g.SRLSliderHeight(g.srlheight));
            bottom = top - srlheight;
            fall = true;
            break;
         case "SRL-Arrow-2-Work-Radius":
         
            Renderer[] radiusrenderers = GetComponentsInChildren<Renderer>();
         
            srlrad = (float)g.SRLSliderRadius(g.srlradius);
         
            // The radius arrow stays hidden for radii under 1, even on the right step.
            enable = (g.falling == false && g.srlcurrentstep == 2 && g.calctype == 1 && srlrad >= 1);
         
            foreach (Renderer rend in radiusrenderers)
                rend.enabled = enable;

            lastsrlradius = (float)g.srlradius;

            // The radius arrow runs from 0 down to minus the radius in local space. The object
            // itself is placed 1 unit below the fall clearance.
            top = 0;
            bottom = -srlrad;
            sety(gameObject, (float)g.fallclearance - 1f);

            fall = true;
            break;
         case "SRL Area":
         
            Renderer[] arearenderers = GetComponentsInChildren<Renderer>();
         
            enable = g.calctype == 1;
         
            foreach (Renderer rend in arearenderers)
                rend.enabled = enable;
            break;
         case "Grid Lines":
         
            Renderer[] gridrenderers = GetComponentsInChildren<Renderer>();
         
            enable = g.calctype == 1 && g.metric == 0;
         
            foreach (Renderer rend in gridrenderers)
                rend.enabled = enable;
         
            break;
         case "Grid Lines Metric":
         
            Renderer[] metricgridrenderers= GetComponentsInChildren<Renderer>();
         
            enable = g.calctype == 1 && g.metric == 1;
         
            foreach (Renderer rend in metricgridrenderers)
                rend.enabled = enable;
         
            break;
        }

		lasttop = top;
		lastbottom = bottom;

		float arrowlength = top - bottom;


        // With top 6 and bottom 2, the top piece goes to 5.5, the middle to 4 with y scale 3.5,
        // and the bottom to 2.5. The half-unit insets leave room for the end pieces.
        if (fall)
        {
            sety(toparrow, (top - 0.5f));
            sety(midarrow, bottom + (((top - bottom) / 2f)));
            setheight(midarrow, (arrowlength - 0.5f));
            sety(botarrow, bottom + 0.5f);
        }

	}


	/// <summary>
	/// Only local y changes; x and z are kept.
	/// </summary>
	void sety (GameObject arrow, float y)
	{
		Vector3 v = arrow.transform.localPosition;
		v.y = y;
		arrow.transform.localPosition = v;

	}
	
	/// <summary>
	/// The middle piece's length comes from its y scale, so this stretches it without moving it.
	/// </summary>
	void setheight (GameObject arrow, float h)
	{
		Vector3 v = arrow.transform.localScale;
		v.y = h;
		arrow.transform.localScale = v;
	}

}
