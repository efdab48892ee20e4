/*
 * Moves the bus each physics step: Awake finds its CarControl, and FixedUpdate passes it the bus's
 * static steering and handbrake along with the car's throttle.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BusMain : MonoBehaviour
{
	[NonSerialized]
	public static int BusBrakeHand;

	[NonSerialized]
	public static int BusSteerLR;

	[NonSerialized]
	public static CarControl m_Car;

	public virtual void Awake()
	{
		m_Car = GetComponent<CarControl>();
	}

	public virtual void FixedUpdate()
	{
		m_Car.Move(BusSteerLR, CarMain.AxisV, BusBrakeHand);
	}

	public virtual void Main() { }
}
