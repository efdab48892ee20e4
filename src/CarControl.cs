/*
 * Turns integer steering, throttle and handbrake into wheel values: steering times the shared
 * steerMax goes to the front wheels, and throttle and handbrake times this vehicle's torques go to
 * the back wheels.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CarControl : MonoBehaviour
{
	/// <summary>
	/// Shared by every vehicle and 0 until something sets it; while it is 0, steering has no
	/// effect.
	/// </summary>
	[NonSerialized]
	public static int steerMax;

	public WheelCollider FrontLeftWheel;

	public WheelCollider FrontRightWheel;

	public WheelCollider BackLeftWheel;

	public WheelCollider BackRightWheel;

	public float motorTorque = 25;

	public float brakeTorque = 100;

	public virtual void Move(int steer, int throttle, int handbrake)
	{
		FrontLeftWheel.steerAngle = steer * steerMax;
		FrontRightWheel.steerAngle = steer * steerMax;
		BackLeftWheel.motorTorque = throttle * motorTorque;
		BackRightWheel.motorTorque = throttle * motorTorque;
		BackLeftWheel.brakeTorque = handbrake * brakeTorque;
		BackRightWheel.brakeTorque = handbrake * brakeTorque;
	}

	public virtual void Main() { }
}
