/*
 * Same touch-driven reveal as the music scroller but for Skull2: it slides this sprite left, shows
 * the sprites named in _onMusic and calls begin on the Skull2 drag script, once per visibility.
 */
using UnityEngine;

public class ScrollSound : MonoBehaviour
{
	private OTSprite _sprite;
	private string[] _onMusic={"Skull2","Linie2","LeftPositioner","RightPositioner"};
	private bool move=true;

	void Start ()
	{
		_sprite=GetComponent<OTSprite>();
	}

	void Update ()
	{
		if(!GetComponent<Renderer>().enabled)
		{
			move=true;
		}
		if(OT.Touched(_sprite)&&move)
		{
			OTSprite [] _object=(OTSprite[])FindObjectsOfType(typeof(OTSprite));
			// Shifts left by localScale.x while keeping y, so x 5 with scale 2 lands at x 3.
			_sprite.position=new Vector2(transform.position.x -_sprite.transform.localScale.x,transform.position.y);
			foreach(OTSprite _obj in _object)
			{
				foreach(string _s in _onMusic)
				{
					if(_obj.name.Equals(_s))
					{
						_obj.GetComponent<Renderer>().enabled=true;
					}
					if(_obj.name.Equals("Skull2"))
					{
						_obj.registerInput=true;
					}
				}
			}
			DragSkullInGame[] _skulls=(DragSkullInGame[])FindObjectsOfType(typeof(DragSkullInGame));
			foreach(DragSkullInGame _drag in _skulls)
			{
				if(_drag.name.Equals("Skull2"))
				{
					_drag.begin();
				}
			}
			move=false;
		}
	}
}
