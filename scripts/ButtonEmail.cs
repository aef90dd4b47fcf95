/*
 * Gives the parent Button its colour set at Start. Each late frame it enables the button and shows
 * the region's email label only while Global.falling is set; otherwise it greys the button out
 * behind a dash placeholder.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonEmail : MonoBehaviour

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

        if (!g.falling) {
            button.interactable = false; 
            newtext = "–––––";
            image.color = g.millerdarkgrey; 
            title.color = g.millergrey; 
        } else {
            button.interactable = true; 
            newtext = g.emaillabel [g.region];              
            image.color = g.millerblue; 
            title.color = g.millerwhite; 
        }
        // The Text is written only when the label actually changes.
        if (newtext != title.text) {
            title.text = newtext;
        }       

    } 
}
