/*
 * Caches this object's OTSprite in Awake so subclasses can use _sp.
 */
using UnityEngine;

public class SpriteObject : MonoBehaviour
{
	protected OTSprite _sp;
	
	public virtual void Awake()
	{
		_sp = GetComponent<OTSprite>();
	}
}
