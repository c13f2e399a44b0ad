using UnityEngine;

public class MoveToRight : MonoBehaviour 
{
	private float _translation;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// 200 units per second whatever the frame rate, e.g. 6.67 per frame at 30 fps.
		_translation = Time.deltaTime * 200f;
		transform.position += new Vector3(_translation, 0, 0);
	}
}
