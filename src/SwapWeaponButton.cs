/*
 * When a touch begins over this button, it sets the local Y angle of the FrontLeftWheel and
 * FrontRightWheel transforms to 40, keeping their other axes. When that finger lifts, both return
 * to 0. ReloadWeaponButton does the same with -40.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class SwapWeaponButton : MonoBehaviour
{
	private int touchCount;

	private int touchId = -1;

	public Texture2D SwapTexture;

	public Texture2D SwapNot;

	public Transform FrontLeftWheel;

	public Transform FrontRightWheel;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				// localEulerAngles returns a copy of the struct, so the angles are copied, edited
				// and written back.
				Vector3 leftAngles = FrontLeftWheel.localEulerAngles;
				leftAngles.y = 40;
				FrontLeftWheel.localEulerAngles = leftAngles;
				Vector3 rightAngles = FrontRightWheel.localEulerAngles;
				rightAngles.y = 40;
				FrontRightWheel.localEulerAngles = rightAngles;
				touchCount++;
				guiTexture.texture = SwapTexture;
				// The finger is remembered so that only its release straightens the wheels.
				touchId = touch.fingerId;
			}
			else
			{
				guiTexture.texture = SwapNot;
			}
			// This check is separate from the press test, so the release still resets the wheels
			// even though the else branch has already swapped the texture.
			if (touch.phase == TouchPhase.Ended && touch.fingerId == touchId)
			{
				touchId = -1;
				Vector3 leftAngles = FrontLeftWheel.localEulerAngles;
				leftAngles.y = 0;
				FrontLeftWheel.localEulerAngles = leftAngles;
				Vector3 rightAngles = FrontRightWheel.localEulerAngles;
				rightAngles.y = 0;
				FrontRightWheel.localEulerAngles = rightAngles;
			}
		}
	}

	public virtual void Main() { }
}
