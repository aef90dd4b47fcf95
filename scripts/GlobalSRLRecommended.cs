/*
 * Stores this object's Toggle in Global as srlreco during Awake.
 */
using UnityEngine;
using UnityEngine.UI; 

public class GlobalSRLRecommended : MonoBehaviour
{
	void Awake ()
	{
		Global g = Global.Instance;
	
		g.srlreco = this.GetComponent <Toggle> ();
	}
}
