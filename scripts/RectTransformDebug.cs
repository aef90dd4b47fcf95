/*
 * Logs the RectTransform's anchored position, rect and size delta every frame, tagged with this
 * object's name.
 */
using UnityEngine;

/// <summary>
/// For debugging of rectTransform values.
/// </summary>
public class RectTransformDebug : MonoBehaviour
{		
	void Start ()
	{
	}
	
	void Update ()
	{
		RectTransform rectTrans = GetComponent <RectTransform> ();
		Debug.Log (this.name + " anchoredPosition = " + rectTrans.anchoredPosition + ", rect = " + rectTrans.rect + "; sizeDelta = " + rectTrans.sizeDelta);
	}
}
