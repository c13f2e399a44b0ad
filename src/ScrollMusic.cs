/*
 * Reacts to a touch on this sprite by sliding it left, revealing the sprites named in _onMusic and
 * starting the Skull1 drag script, at most once until the renderer is hidden again.
 */
using UnityEngine;

public class ScrollMusic : MonoBehaviour
{
	private OTSprite _sprite;
	private string[] _onMusic={"Skull1","Linie1","LeftPositioner","RightPositioner"};
	private bool move=true;

	void Start ()
	{
		_sprite=GetComponent<OTSprite>();
	}

	void Update ()
	{
		// Hiding the renderer re-arms the touch, so the reveal can run again after the sprite is
		// next shown.
		if(!GetComponent<Renderer>().enabled)
		{
			move=true;
		}
		if(OT.Touched(_sprite)&&move)
		{
			OTSprite [] _object=(OTSprite[])FindObjectsOfType(typeof(OTSprite));
			_sprite.position=new Vector2(transform.position.x -_sprite.transform.localScale.x,transform.position.y);
			foreach(OTSprite _obj in _object)
			{
				foreach(string _s in _onMusic)
				{
					if(_obj.name.Equals(_s))
					{
						_obj.GetComponent<Renderer>().enabled=true;
					}
					if(_obj.name.Equals("Skull1"))
					{
						_obj.registerInput=true;
					}
				}
			}
			DragSkullInGame[] _skulls=(DragSkullInGame[])FindObjectsOfType(typeof(DragSkullInGame));
			foreach(DragSkullInGame _drag in _skulls)
			{
				if(_drag.name.Equals("Skull1"))
				{
					_drag.begin();
				}
			}
			move=false;
		}
	}



}
