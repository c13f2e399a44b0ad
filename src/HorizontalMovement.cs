/*
 * Moves a transform along x at a fixed speed per second; FlipMovement negates the sign that sets
 * the direction.
 */
using UnityEngine;

public class HorizontalMovement : IMovement {
	private float _translation;
	private int _sgn = 1;

	public void Update1(Transform parent,int speed) {
		// 200 units per second; at 50 frames per second that is 4 units a frame.
		_translation = Time.deltaTime * 200 * _sgn;
		parent.transform.position += new Vector3 (_translation, 0, 0);
	}

	public void Update(Transform parent) {
		_translation = Time.deltaTime * 100 * _sgn;
		parent.transform.position += new Vector3 (_translation, 0, 0);
	}

	public void FlipMovement() {
		changeSgn ();
	}

	private void changeSgn() {
		_sgn = _sgn * -1;
	}
}
