using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Opens a fixed store page with Application.OpenURL when a touch begins over this button. A hit
/// shows ButtonTexture, and every other touch that frame shows ButtonPressed.
/// </summary>
[Serializable]
[RequireComponent(typeof(GUITexture))]
public class UpgradeButton : MonoBehaviour
{
	private int touchCount;

	public Texture2D ButtonTexture;

	public Texture2D ButtonPressed;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				touchCount++;
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.game.Full");
				guiTexture.texture = ButtonTexture;
			}
			else
			{
				guiTexture.texture = ButtonPressed;
			}
		}
	}

	public virtual void Main() { }
}
