/*
 * Loads a scene with Application.LoadLevel when a touch begins over this button. The name passed
 * is SceneOne, not SceneOneName, so SceneOne must match a scene in the build.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class StartGameButton : MonoBehaviour
{
	private int touchCount;

	public Texture2D AimTexture;

	public Texture2D AimNot;

	public string SceneOne;

	public string SceneOneName = "Level One";

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				touchCount++;
				Application.LoadLevel(this.SceneOne);
				guiTexture.texture = AimTexture;
			}
			else
			{
				guiTexture.texture = AimNot;
			}
		}
	}

	public virtual void Main() { }
}
