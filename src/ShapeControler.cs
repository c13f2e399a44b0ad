/*
 * Creates OT sprites by name. Start makes "ShapePoz", and createShape swaps the current Shape for
 * the sprite matching the indexLevel band. The bands are 0–2, 3–6, 7–11, 12–17, 18–24, 25–32,
 * 33–40, 41–48 and 49–56, and any other value creates nothing and keeps the current shape.
 */
using UnityEngine;

public class ShapeControler : MonoBehaviour {
	// Use this for initialization
	void Start () {
		OT.CreateSprite("ShapePoz");
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void DestroyShape() {
		// FindObjectOfType yields a single Shape, so at most one is removed per call. Unity's
		// Destroy takes effect at the end of the frame, so the old shape still exists while the
		// new sprite is being created.
		Shape shape = FindObjectOfType(typeof(Shape)) as Shape;
		if(shape!=null) {
			UnityEngine.Object.Destroy(shape.gameObject);
		}
	}
	
	public void createShape(int indexLevel) {
		Debug.Log("CreateShape indexlevel: " + indexLevel.ToString());
		if(indexLevel >= 0 && indexLevel < 3) {
			DestroyShape();
			OT.CreateSprite("S_DesertEagle");
		}
		else if(indexLevel > 2 && indexLevel < 7) {
			DestroyShape();
			OT.CreateSprite("S_Shotgun");
		}
		else if(indexLevel > 6 && indexLevel < 12) {
			DestroyShape();
			OT.CreateSprite("S_Mp5");
		}
			
		else if(indexLevel > 11 && indexLevel < 18) {
			DestroyShape();
			OT.CreateSprite("S_Uzi");
		}
		else if(indexLevel > 17 && indexLevel < 25) {
			DestroyShape();
			OT.CreateSprite("S_Ak-47");
		}
		else if(indexLevel > 24 && indexLevel < 33) {
			DestroyShape();
			OT.CreateSprite("S_M-16");
		}
		else if(indexLevel > 32 && indexLevel < 41) {
			DestroyShape();
			OT.CreateSprite("S_Sterling");
		}
		else if(indexLevel > 40 && indexLevel < 49) {
			DestroyShape();
			OT.CreateSprite("S_Desintegrator");
		}
		else if(indexLevel > 48 && indexLevel < 57) {
			DestroyShape();
			OT.CreateSprite("S_MiniGun");
		}
	}
}
