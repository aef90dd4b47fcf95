/*
 * Remembers the object's starting local transform and rigidbody state in Start. ResetSRL puts them
 * all back. SRLRope reaches ResetSRL by broadcasting that message name to the man, so the method
 * needs no public access.
 */
using UnityEngine;

public class SRLResetPosition : MonoBehaviour {

private Vector3 startposition;
private	Quaternion startrotation;
private	Vector3 startscale;
private	bool startkinematic;
Vector3 startvelocity, startangularvelocity, startinertia;

void Start () {
		startposition=transform.localPosition;
		startrotation=transform.localRotation; 
		startscale=transform.localScale;
		startkinematic=rigidbody.isKinematic;
		startvelocity=rigidbody.velocity;
		startangularvelocity=rigidbody.angularVelocity;
		startinertia=rigidbody.inertiaTensor;
		
		
	}
	void Update () {
		
	}
	
	void ResetSRL() {
	
	
		transform.localPosition=startposition;
	
		transform.localRotation=startrotation;
	
		transform.localScale=startscale;
	

		// The body is made non-kinematic while its velocities and inertia are written. Its
		// starting kinematic flag is restored afterwards.
		rigidbody.isKinematic=false;
		rigidbody.velocity = startvelocity;
		rigidbody.angularVelocity = startangularvelocity;
		rigidbody.inertiaTensor = startinertia;
		// The inertia tensor rotation is not stored in Start; it is always reset to identity.
		rigidbody.inertiaTensorRotation = Quaternion.identity;
		rigidbody.isKinematic=startkinematic;
	
		Update();
	}
	
}
