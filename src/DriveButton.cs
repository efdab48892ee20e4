/*
 * Only changes the texture. Each touch this frame sets DriveTexture on a hit and DriveNot on a
 * miss, so with several touches the last one checked decides.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class DriveButton : MonoBehaviour
{
	private int touchCount;

	public Texture2D DriveTexture;

	public Texture2D DriveNot;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (guiTexture.HitTest(touch.position))
			{
				touchCount++;
				guiTexture.texture = DriveTexture;
			}
			else
			{
				guiTexture.texture = DriveNot;
			}
		}
	}

	public virtual void Main() { }
}
