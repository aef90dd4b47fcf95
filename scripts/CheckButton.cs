/*
 * Restyles a Toggle as a round check button. Start finds the Background, Checkmark and Label
 * children and subscribes UpdateCheckButton to value changes. That method picks a sprite from
 * Resources and a colour. Pressing turns the label blue and releasing turns it dark grey.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CheckButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	private GameObject back;
	private Image backimage;
	private GameObject check;
	private GameObject label;
	private Text labeltext;
	private Toggle toggle;


	void Start ()
	{
		back = transform.FindChild ("Background").gameObject;
		backimage = back.GetComponent<Image> ();
		check = back.transform.FindChild ("Checkmark").gameObject;
		label = transform.FindChild ("Label").gameObject;
		labeltext = label.GetComponent<Text> ();
		
        toggle = GetComponent<Toggle>();
        // The look changes only when the value changes; Start itself does not apply the initial
        // state.
        toggle.onValueChanged.AddListener(UpdateCheckButton);

    }

    public void UpdateCheckButton(bool v)
    {

        Global g = Global.Instance;

        // A non-interactable toggle always shows the hollow sprite in the disabled colour,
        // whatever v is.
        if (toggle.IsInteractable())
        {
            if (v)
            {
                backimage.sprite = Resources.Load<Sprite>("circle-40");
                backimage.color = g.millerblue;
            }
            else
            {
                backimage.sprite = Resources.Load<Sprite>("circle-hollow-40");
                backimage.color = g.millerwhite160;
            }

        } else
        {

            backimage.sprite = Resources.Load<Sprite>("circle-hollow-40");
            backimage.color = g.millertoggledisabled;

        }
    }

    public void OnPointerUp(PointerEventData data)
    {
        Global g = Global.Instance;

        labeltext.color = g.millerdarkgrey;
    }
    public void OnPointerDown(PointerEventData data) 
	{
		Global g = Global.Instance;
		
		labeltext.color = g.millerblue;
	}
	
}
