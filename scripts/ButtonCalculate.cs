/*
 * Gives the parent Button its colour set once at Start. Then, every late frame, it enables the
 * button only once enough lanyard or SRL steps are done. It shows a reset or calculate label for
 * the region, or a dash placeholder while disabled, and recolours the button image and text to
 * match.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonCalculate : MonoBehaviour
{
    string newtext;
    Text title;
    Button button;
    Image image;

    void Start ()
    {
        Global g = Global.Instance;

        button = transform.parent.GetComponent <Button> ();
        image = transform.parent.GetComponent <Image> ();
        title = GetComponent <Text> ();

        ColorBlock cb = button.colors;
        cb.normalColor = g.millerwhite;
        cb.highlightedColor = g.millerwhite;
        cb.pressedColor = g.millerwhite160;
        cb.disabledColor = g.millercircledisabled;
        cb.colorMultiplier = 1f;
        cb.fadeDuration = 0.1f;
        button.colors = cb;
    }
	
	void LateUpdate ()
	{
      Global g = Global.Instance;

	// calctype 0 selects the lanyard flow, which needs lanyardstep of at least 4; any other value
	// uses the SRL flow, which needs srlstep of at least 5.
	if (g.calctype == 0) {
        	button.interactable = (g.lanyardstep > 3);
		} else {
        	button.interactable = (g.srlstep > 4);
		}

        if (!button.interactable) {
            newtext = "––––––––––";
            image.color = g.millerdarkgrey; 
            title.color = g.millergrey; 
        } else {
            if (g.falling) {
                newtext = g.resetlabel [g.region];
            } else {
                newtext = g.calculatelabel [g.region];
            }                
            image.color = g.millerblue; 
            title.color = g.millerwhite;
        }
        // The Text is assigned only when the chosen label differs, so it is not rewritten every
        // frame.
        if (newtext != title.text) {
            title.text = newtext;
        }   
    } 
}
