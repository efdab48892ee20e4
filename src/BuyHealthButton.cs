/*
 * When a touch begins over this button, it spawns HealthPrefab at MyPlayer's position and
 * rotation, takes 100 from the shared CashDisplay.gold and saves the new total under the "gold"
 * PlayerPrefs key. The pressed texture stays until that finger lifts.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BuyHealthButton : MonoBehaviour
{
	private int touchCount;

	private int touchId = -1;

	public Texture2D BuyHealth;

	public Texture2D BuyHealthOff;

	public GameObject HealthPrefab;

	public GameObject MyPlayer;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				UnityEngine.Object.Instantiate(HealthPrefab, MyPlayer.transform.position, MyPlayer.transform.rotation);
				touchCount++;
				guiTexture.texture = BuyHealthOff;
				CashDisplay.gold -= 100;
				PlayerPrefs.SetInt("gold", CashDisplay.gold);
				// The finger is remembered so that only its release restores the BuyHealth
				// texture.
				touchId = touch.fingerId;
			}
			else if (touch.phase == TouchPhase.Ended && touch.fingerId == touchId)
			{
				touchId = -1;
				guiTexture.texture = BuyHealth;
				touchCount++;
			}
		}
	}

	public virtual void Main() { }
}
