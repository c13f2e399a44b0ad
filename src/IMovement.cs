/*
 * A contract for a movement that updates its owner's transform and can be flipped.
 */
using UnityEngine;

public interface IMovement {
	void Update(Transform parent);
	void FlipMovement();
}
