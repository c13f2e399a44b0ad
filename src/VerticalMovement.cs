/*
 * Moves a transform along y at 4 units per second; FlipMovement reverses it by negating the sign.
 */
using UnityEngine;

public class VerticalMovement : IMovement {
	private float _translation;
	private int _sgn = 1;

	public void Update(Transform parent) {
		_translation = Time.deltaTime * 4 * _sgn;
		parent.transform.position += new Vector3 (0, _translation, 0);
	}

	public void FlipMovement() {
		changeSgn ();
	}

	private void changeSgn() {
		_sgn = _sgn * -1;
	}
}
