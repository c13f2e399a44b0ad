/*
 * Pairs a source asset with its packed sprite, giving a display name, a comparison size and name
 * ordering; each property falls back from one to the other.
 */
using UnityEngine;
using System;

namespace SimpleSpritePacker
{
	[Serializable]
	public class SPSpriteInfo : IComparable<SPSpriteInfo>
	{
		public UnityEngine.Object 	source;
		public Sprite 				targetSprite;
		
		public string name
		{
			get
			{
				if (targetSprite != null)
				{
					return targetSprite.name;
				}else{
					if (source != null)
					{
						return source.name;
					}else{
						return string.Empty;
					}
				}
			}
		}
		
		/// <summary>
		/// Source wins over the packed sprite; a source that is neither Texture2D nor Sprite yields
		/// zero even when targetSprite is set.
		/// </summary>
		public Vector2 sizeForComparison
		{
			get
			{
				if (source != null)
				{
					if (source is Texture2D)
					{
						return new Vector2((source as Texture2D).width, (source as Texture2D).height);
					}else{
						if (source is Sprite)
						{
							return (source as Sprite).rect.size;
						}
					}
				}else{
					if (targetSprite != null)
					{
						return targetSprite.rect.size;
					}
				}
				
				return Vector2.zero;
			}
		}
		
		public int CompareTo(SPSpriteInfo other)
		{
			return name.CompareTo(other.name);
		}

	}
}
