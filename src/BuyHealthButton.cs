using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BuyHealthButton : MonoBehaviour
{
	private int touchCount;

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
			}
			else if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
				CashDisplay.gold -= 100;
				guiTexture.texture = BuyHealth;
				touchCount++;
			}
		}
	}

	public virtual void Main() { }
}
