using UnityEngine;

/// <summary>
/// Training: counts the kills, and brings a target that rose from the ground back up once it has
/// gone down.
/// </summary>
public class TrainingLevel : MonoBehaviour {
	public static int kills;

	void Update () {
		Tinta[] tinte = FindObjectsOfType(typeof(Tinta)) as Tinta[];
		foreach (Tinta tinta in tinte)
		{
			if (tinta.Appearance == AppearanceType.FromUnderground && !tinta.GetComponent<Renderer>().enabled)
			{
				tinta.ResetAppearance();
			}
		}
	}
}
