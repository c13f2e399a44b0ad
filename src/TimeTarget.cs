/*
 * Countdown in seconds: Update subtracts frame time, and TargetReached is true below zero.
 */
using UnityEngine;

public class TimeTarget : ITarget {
	private float _target;


	public TimeTarget(int target){
		_target = target;
	}
	
	public void Update(){
		_target-= Time.deltaTime;
	}

	public bool TargetReached(){
		if (_target < 0)
			return true;
		return false;
	}
}
