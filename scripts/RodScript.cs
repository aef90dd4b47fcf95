/*
 * Draws a two-point line each frame from the object named Rope Start to the one named D_Ring; both
 * objects are looked up once in Awake.
 */
using UnityEngine;

public class RodScript : MonoBehaviour {

	LineRenderer lr;
	GameObject rodstart;
	GameObject dring;

	void Awake() {
		lr = GetComponent<LineRenderer> ();
		rodstart = GameObject.Find ("Rope Start");
		dring = GameObject.Find ("D_Ring");
	}

	void Start() {

	}
	
	void Update () {

		Vector3 start = rodstart.transform.position;
		Vector3 end = dring.transform.position;
		// Both ends are forced to z -10, so the line sits at a fixed depth whatever the objects'
		// own z.
		start.z = -10;
		end.z = -10;

		lr.SetPosition (0, start);
		lr.SetPosition (1, end);

	}
}
