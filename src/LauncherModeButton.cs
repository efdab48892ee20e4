/*
 * Posts a "SwitchMode" notification through NotificationCenter's default centre when a touch
 * begins over this button. Any other touch that frame, including one still held on the button,
 * resets the texture to SwitchNot.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class LauncherModeButton : MonoBehaviour
{
	private int touchCount;

	public Texture2D SwitchTexture;

	public Texture2D SwitchNot;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				touchCount++;
				NotificationCenter.DefaultCenter().PostNotification(this, "SwitchMode");
				guiTexture.texture = SwitchTexture;
			}
			else
			{
				guiTexture.texture = SwitchNot;
			}
		}
	}

	public virtual void Main() { }
}
