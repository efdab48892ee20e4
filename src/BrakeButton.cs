/*
 * Touch button that holds the hand brake flags of CarMain and BusMain at 1 while the finger that
 * pressed it stays down, and switches the texture between its pressed and released states.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BrakeButton : MonoBehaviour
{
	private int touchCount;

	/// <summary>
	/// Holds the fingerId of the pressing touch; -1 means none. A release counts only if it comes
	/// from that finger.
	/// </summary>
	private int touchId = -1;

	public Texture2D BrakeTexture;

	public Texture2D BrakeNot;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				CarMain.BrakeHand = 1;
				BusMain.BusBrakeHand = 1;
				touchId = touch.fingerId;
				touchCount++;
				guiTexture.texture = BrakeNot;
			}
			else if (touch.phase == TouchPhase.Ended && touch.fingerId == touchId)
			{
				touchId = -1;
				guiTexture.texture = BrakeTexture;
				CarMain.BrakeHand = 0;
				BusMain.BusBrakeHand = 0;
				touchCount++;
			}
		}
	}

	public virtual void Main() { }
}
