using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BrakeButton : MonoBehaviour
{
	private int touchCount;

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
				touchCount++;
				guiTexture.texture = BrakeNot;
			}
			else if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
				guiTexture.texture = BrakeTexture;
				CarMain.BrakeHand = 0;
				BusMain.BusBrakeHand = 0;
				touchCount++;
			}
		}
	}

	public virtual void Main() { }
}
