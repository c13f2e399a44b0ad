using UnityEngine;

/// <summary>
/// The exitTable button: touched, it hides the gun table that SeeGuns shows. ResumeGame on the same
/// sprite brings the play back.
/// </summary>
public class ExitTable : MonoBehaviour {

	private OTSprite _sprite;

	void Start () {
		_sprite = GetComponent<OTSprite>();
	}

	void Update () {
		if (OT.Touched(_sprite))
		{
			OTSprite[] spriteArray = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
			foreach (OTSprite e in spriteArray)
			{
				if (e.name.Equals("gunTable") || e.name.Equals("exitTable") || e.name.StartsWith("lock"))
				{
					e.GetComponent<Renderer>().enabled = false;
				}
			}
		}
	}
}
