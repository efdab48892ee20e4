/*
 * Only changes the texture. Each touch this frame sets BrakingTexture on a hit and BrakingNot on a
 * miss, so with several touches the last one checked decides.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BrakingButton : MonoBehaviour
{
	private int touchCount;

	public Texture2D BrakingTexture;

	public Texture2D BrakingNot;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (guiTexture.HitTest(touch.position))
			{
				touchCount++;
				guiTexture.texture = BrakingTexture;
			}
			else
			{
				guiTexture.texture = BrakingNot;
			}
		}
	}

	public virtual void Main() { }
}
