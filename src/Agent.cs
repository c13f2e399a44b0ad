using UnityEngine;

public class Agent : MonoBehaviour {
	
	public OTSprite destination;
	private NavMeshAgent na;
	private OTSprite sprite;
	
	// Use this for initialization
	void Start () {
		
		sprite = GetComponent<OTSprite>();
		na = GetComponent<NavMeshAgent>();
		// RotateTowards turns the sprite on the mesh's x/z plane, so the agent must not rotate it.
		na.updateRotation = false;
	}
	
	// Update is called once per frame
	void Update () {
		na.destination = destination.gameObject.transform.position;
		sprite.RotateTowards( new Vector2(na.steeringTarget.x,na.steeringTarget.z) );
	}
}
