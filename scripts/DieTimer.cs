using UnityEngine;

public class DieTimer : MonoBehaviour {
	private float m_fTimer;
	public float SecondsToDie = 10.0f;
	
	// Use this for initialization
	void Start () {
		m_fTimer = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
		// check timer and die if needed
		m_fTimer += Time.deltaTime;
		// Strictly greater, so the object dies on the first frame past SecondsToDie. A value of 0
		// or less dies on the first Update.
		if(m_fTimer > SecondsToDie)
		{
			Destroy(gameObject);
		}
		
	}
}
