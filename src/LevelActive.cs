using UnityEngine;

/// <summary>
/// Holds start and end values set in the Inspector; no behaviour of its own.
/// </summary>
public class LevelActive : MonoBehaviour 
{
	public int start;
	public int end;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
