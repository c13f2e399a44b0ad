/*
 * Picks a random tint, then loops a tween that grows the sprite from 0.4 to full size while fading
 * it out over 1.5 seconds; 20 seconds after enabling, the parent object is destroyed.
 */
using UnityEngine;

public class Arrow : MonoBehaviour {
	OTSprite sprite;
	public Color[] arrowColors;
	
	float t;
	
	// Use this for initialization
	void Start () {
		sprite = GetComponent<OTSprite>();
		if(arrowColors != null && arrowColors.Length > 0) {
			// Random.value can reach 1, so scaling by Length - 0.1 keeps the index in range: with
			// 3 colors, 1 × 2.9 floors to 2.
			sprite.tintColor = arrowColors[(int)Mathf.Floor(Random.value * (arrowColors.Length - 0.1f))];
		}
		StartTween(null);
	}
	
	// Update is called once per frame
	void Update () {
		t+=Time.deltaTime;
		if(t>20f)
		{
			OT.DestroyObject(sprite.transform.parent.gameObject);
		}
	}
	
	public void OnEnable() {
		t = 0;
	}
	
	void StartTween(OTTween tween) {
		sprite.size = new Vector2(0.4f,0.4f);
		sprite.alpha = 0.75f;
		new OTTween(sprite, 1.5f, OTEasing.SineOut)
			.Tween("size", Vector2.one)
			.Tween("alpha", 0)
			.onTweenFinish = StartTween;
	}
}
