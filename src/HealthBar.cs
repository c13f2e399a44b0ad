/*
 * Drives a health bar's animated texture. Start picks the health source by selector: 1 means the
 * player, anything else the Zombie on _sprite. Update sets the row to that health minus one, so a
 * health of 10 shows row 9.
 */
using System.Xml.Serialization;
using UnityEngine;

public class HealthBar : MonoBehaviour {
	AnimatedTextureExtendedUV AT;
	public OTSprite _sprite;
	public int selector;
	Player p;
	Zombie z;
	public HealthBar()
	{
		
	}
	
	
	
	/**
	 * Initializarea Texturii animata
	 **/
	// Use this for initialization
	void Start () {
		sp = GetComponent<OTSprite>();
		AT = gameObject.GetComponent<AnimatedTextureExtendedUV> ();
		if (selector == 1) {
			p = _sprite.gameObject.GetComponent<Player>();
		} else {
			z = _sprite.gameObject.GetComponent<Zombie>();
		}

	}

	OTSprite sp;
	
	
	// Update is called once per frame
	void Update () {
		// sp is this object's own OTSprite, so this keeps x and y and pins z to 1.
		sp.transform.position = new Vector3 (sp.transform.position.x, transform.position.y, 1);
		if (selector == 1) {
			AT.rowNumber = Player.currentHealth -1;
		} else {
			AT.rowNumber = z.currentHealth -1;
		}
		
		sp.transform.position = new Vector3 (sp.transform.position.x, transform.position.y, 1);
	}
}
