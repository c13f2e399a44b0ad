/*
 * A contract for an appearance behaviour updated with its owner's transform.
 */
using UnityEngine;

public interface IAppearance {
	void Update(Transform parent);
}
