/*
 * Moves the car each physics step: Awake stores its CarControl in a static field, and FixedUpdate
 * passes it the static steering, throttle and handbrake that other scripts set.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CarMain : MonoBehaviour
{
	[NonSerialized]
	public static int BrakeHand;

	[NonSerialized]
	public static int SteerLR;

	[NonSerialized]
	public static int AxisV;

	[NonSerialized]
	public static CarControl m_Car;

	public virtual void Awake()
	{
		m_Car = GetComponent<CarControl>();
	}

	public virtual void FixedUpdate()
	{
		m_Car.Move(SteerLR, AxisV, BrakeHand);
	}

	public virtual void Main() { }
}
