/*
 * A Unity component whose only state is one boolean flag, false by default.
 */
using UnityEngine;

public class UltimateRopeLink : MonoBehaviour {
	
	public bool ExtensibleKinematic = false;
}
