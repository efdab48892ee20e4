/*
 * Each frame, gold of 500 or more shows BuyItem and hides NotEnoughCash. Below 500, for example
 * 499, BuyItem is hidden and NotEnoughCash shown.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CashBuy500 : MonoBehaviour
{
	public GameObject BuyItem;

	public GameObject NotEnoughCash;

	public virtual void Update()
	{
		if (CashDisplay.gold < 500)
		{
			BuyItem.gameObject.SetActive(false);
		}
		NotEnoughCash.gameObject.SetActive(true);
		if (CashDisplay.gold > 499)
		{
			BuyItem.gameObject.SetActive(true);
			NotEnoughCash.gameObject.SetActive(false);
		}
	}

	public virtual void Main() { }
}
