using UnityEngine;

public class SRLResetPosition : MonoBehaviour {

private Vector3 startposition;
private	Quaternion startrotation;
private	Vector3 startscale;
private	bool startkinematic;
Rigidbody startrigid;

/// <summary>
/// Stores the starting pose so ResetSRL can put it back. SRLRope reaches ResetSRL through
/// BroadcastMessage.
/// </summary>
void Start () {
		startposition=transform.localPosition;
		startrotation=transform.localRotation; 
		startscale=transform.localScale;
		startkinematic=rigidbody.isKinematic;
		startrigid=rigidbody;
		
		
	}
	void Update () {
		
	}
	
	void ResetSRL() {
	
	
		transform.localPosition=startposition;
	
		transform.localRotation=startrotation;
	
		transform.localScale=startscale;
	

		// Kinematic is off while velocity and inertia are written, then set back to the flag saved
		// at Start.
		rigidbody.isKinematic=false;
		rigidbody.velocity = startrigid.velocity;
		rigidbody.angularVelocity = startrigid.angularVelocity;
		rigidbody.inertiaTensor = startrigid.inertiaTensor;
		rigidbody.inertiaTensorRotation = Quaternion.identity;
		rigidbody.isKinematic=startkinematic;
	
		Update();
	}
	
}
