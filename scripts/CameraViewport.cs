/*
 * Fits an orthographic camera to the left half of the screen and to the height of the system being
 * drawn. AdjustViewport sizes the viewport from the screen height and g.retina, places the ibeam
 * top and bottom objects from the fall clearance and slider values, centres the camera at half the
 * top height, and then picks an orthographic size.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraViewport : MonoBehaviour
{
	private float lastScreenHeight;
	private double lastfallclearance;



	void Start ()
	{
		lastScreenHeight = Screen.height;
        AdjustViewport();
    }


    void Update ()
	{
		Global g = Global.Instance;

        if (lastScreenHeight != Screen.height) 
		{
			lastScreenHeight = Screen.height;
			AdjustViewport ();
		}

		if (g.fallclearance != lastfallclearance) {
			lastfallclearance = g.fallclearance;
			AdjustViewport ();

		}
        AdjustViewport();

    }

	private void AdjustViewport ()
	{
		Global g = Global.Instance;

		int h = Screen.height;
		int w = Screen.width;
		// With h 1380 and retina 1, y is (1380-690)/1380 = 0.5 and f is 492/1380 ≈ 0.357. The
		// viewport starts halfway up and is 492 scaled pixels tall.
		float y = (h - 690f * g.retina) / h;
		float f = 492f * g.retina / h;
		float x = 0f;

		GetComponent<Camera> ().rect = new Rect (x, y, 0.5f, f);

        Vector3 v;

        double tophoist = 10;
        double soffit = 0;

        // set iBeam vertical alignment (height)
        if (g.calctype == 0) {
			// For the lanyard type, the top beam sits at the fall clearance and the bottom beam
			// sits the connection height below it. For SRL, the bottom sits at the fall clearance
			// and the top is raised by the SRL height.
			tophoist = g.fallclearance;
			v = g.ibeambottom.transform.localPosition;
		    v.y = (float)(g.fallclearance - g.LanyardSliderHeight(g.lanyardheight));
		    g.ibeambottom.transform.localPosition = v;
		} else {
		    soffit = g.SRLSliderRadius(g.srlradius);
			tophoist = g.fallclearance + g.SRLSliderHeight(g.srlheight);
			v = g.ibeambottom.transform.localPosition;
            v.y = (float)g.fallclearance;
            g.ibeambottom.transform.localPosition = v;
        }
        v = g.ibeamtop.transform.localPosition;
        v.y = (float)tophoist;
        g.ibeamtop.transform.localPosition = v;

        // align camera to the top of the system
        v = this.transform.localPosition;
    	v.y = (float)tophoist / 2f;
    	this.transform.localPosition = v;

        // adjust the camera view to fit the whole system
        if ((float)((2.00 * (soffit + 1)) / tophoist) > (492f / 690f))
        {
            // This applies when 2*(radius+1)/top exceeds the 492:690 viewport ratio, so the radius
            // sets the size. For example, radius 3 and top 8 give 1 > 0.713, and the size is
            // 690*3*3/492/2+0.2 ≈ 6.51.
            GetComponent<Camera>().orthographicSize = 690f * 3f * (float)soffit / 492f / 2f + 0.2f;    // hardcodey!!!!!

        } else
        {
            // Half the top height plus a 0.2 margin. Centred at tophoist/2, the view spans from 0
            // to the top.
            GetComponent<Camera>().orthographicSize = (float)tophoist / 2f + 0.2f;
        }
	}



}
