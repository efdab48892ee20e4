/*
 * Posts "Pickupz" through NotificationCenter's default centre when a touch begins over this
 * button. It posts "Pickupzn" for every other touch each frame, including a finger held on the
 * button, so listeners get a steady stream of messages while the screen is touched.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class TakeItemButton : MonoBehaviour
{
	private int touchCount;

	public Texture2D PickupTexture;

	public Texture2D PickupNot;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				touchCount++;
				NotificationCenter.DefaultCenter().PostNotification(this, "Pickupz");
				guiTexture.texture = PickupTexture;
			}
			else
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "Pickupzn");
				guiTexture.texture = PickupNot;
			}
		}
	}

	public virtual void Main() { }
}
