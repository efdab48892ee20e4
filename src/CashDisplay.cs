/*
 * Holds the player's cash in the static gold, which other scripts read and change. It is loaded
 * from the "gold" PlayerPrefs key at Start, saved back after each pickup or drop, and drawn as a
 * label.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CashDisplay : MonoBehaviour
{
	[NonSerialized]
	public static int gold;

	public GUISkin goldSkin;

	public virtual void Start()
	{
		gold = PlayerPrefs.GetInt("gold");
	}

	public virtual void Update() { }

	public virtual void GoldPickUp(int goldPickUpAmount)
	{
		gold += goldPickUpAmount;
		PlayerPrefs.SetInt("gold", gold);
	}

	public virtual void GoldDrop(int goldDropAmount)
	{
		gold -= goldDropAmount;
		// The floor is zero: 30 minus 50 gives 0, not -20.
		if (gold <= 0)
		{
			gold = 0;
		}
		PlayerPrefs.SetInt("gold", gold);
	}

	public virtual void OnGUI()
	{
		GUI.skin = goldSkin;
		GUI.Label(new Rect(Screen.width / 80, Screen.height / 6, Screen.width / 3, Screen.height / 10), "Cash  £ " + gold);
	}

	public virtual void Main() { }
}
