/*
 * Draws a GUI button near the bottom-right, labelled with the editable TurboName. A click sets
 * motorTorque to 40 on all four assigned wheel colliders, and the value stays until other code
 * changes it.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CarButtons : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;

	public WheelCollider FrontRightWheel;

	public WheelCollider BackLeftWheel;

	public WheelCollider BackRightWheel;

	public string TurboName = "Turbo";

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width - 375, Screen.height - 150, 50, 50), TurboName))
		{
			FrontLeftWheel.motorTorque = 40;
			FrontRightWheel.motorTorque = 40;
			BackLeftWheel.motorTorque = 40;
			BackRightWheel.motorTorque = 40;
		}
	}

	public virtual void Main() { }
}
