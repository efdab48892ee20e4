/*
 * Only changes the texture. Each touch this frame sets ReversingTexture on a hit and ReversingNot
 * on a miss, so with several touches the last one checked decides.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ReversingButton : MonoBehaviour
{
	private int touchCount;

	public Texture2D ReversingTexture;

	public Texture2D ReversingNot;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (guiTexture.HitTest(touch.position))
			{
				touchCount++;
				guiTexture.texture = ReversingTexture;
			}
			else
			{
				guiTexture.texture = ReversingNot;
			}
		}
	}

	public virtual void Main() { }
}
