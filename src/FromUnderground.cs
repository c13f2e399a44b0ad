/*
 * Raises its parent at 100 units per second until it has risen about its own y scale; the counter
 * starts at 1.
 */
using System.Xml.Serialization;
using UnityEngine;

public  class FromUnderground : IAppearance {
	
	private float _y;
	private float _sizeY ;
	private float _translation;
	private bool _init = true;
	private float cnt = 1;
	private bool _init2 = true;

	public void Update(Transform parent)
	{
		// The first call only records y and reads the scale, so movement starts on the next call.
		// ResetApp rereads the scale and restarts the rise.
		if (_init2 == true) {
			_y = parent.transform.position.y;
			_init =false;
			_init2 = false;
		}
		if(_init == false)
		{
			_sizeY = parent.transform.localScale.y;
			_init =true;
		}
		else if(cnt < _sizeY)
		{
			_translation = Time.deltaTime * 100f;
			cnt += _translation;
			parent.transform.position +=new Vector3(0,_translation, 0);
		}
	}
	
	public  void ResetApp()
	{	
		cnt = 1;
		_init = false;
	}
}
