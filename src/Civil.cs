using System.Xml.Serialization;
using UnityEngine;
/// <summary>
/// Has no behaviour, and no code shown here looks up this type.
/// </summary>
public class Civil : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
