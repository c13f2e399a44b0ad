using UnityEngine;

/// <summary>
/// Every frame, moves this object onto the last OTSprite whose name contains "hapepoz".
/// </summary>
public class ShapePositioner : MonoBehaviour {

	private bool ok = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		OTSprite[] spriteArray = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		foreach(OTSprite e in spriteArray)
		{
			if(e.name.Contains("hapepoz")){
				transform.position = new Vector2(e.transform.position.x,e.transform.position.y);
		}
		}
	}
}
