/*
 * MonoBehaviour with no fields or behaviour beyond an empty constructor.
 */
using UnityEngine;


public class ShopManager : MonoBehaviour {


	
	public ShopManager()
	{
		
	}
}
