/*
 * Serializable record pairing a sprite add or remove action with its resource and sprite info.
 */
using UnityEngine;

namespace SimpleSpritePacker {
	[System.Serializable]
	public class SPAction {
		
		public ActionType actionType;
		public Object resource;
		public SPSpriteInfo spriteInfo;
		
		public enum ActionType {
			Sprite_Add,
			Sprite_Remove
		}
	}
}
