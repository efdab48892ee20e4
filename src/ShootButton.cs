/*
 * Each frame, a touch over this button sets CarMain.AxisV to 1 and shows FireTexture, and a touch
 * elsewhere shows FireNot. This class only ever writes 1 to CarMain.AxisV.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ShootButton : MonoBehaviour
{
	private int touchCount;

	public Texture2D FireTexture;

	public Texture2D FireNot;

	public Transform FrontLeftWheel;

	public Transform FrontRightWheel;

	[NonSerialized]
	public static int AxisV;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (guiTexture.HitTest(touch.position))
			{
				touchCount++;
				CarMain.AxisV = 1;
				guiTexture.texture = FireTexture;
			}
			else
			{
				guiTexture.texture = FireNot;
			}
		}
	}

	public virtual void Main() { }
}
