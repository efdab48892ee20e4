/*
 * Checks the remaining scripts one by one: each test creates a script with Host, drives it with
 * touches, trigger messages or gold changes, and asserts on scene objects, textures, PlayerPrefs
 * or Application fields.
 */
using System;
using UnityEngine;
using Xunit;

public class ScriptTests : Scene
{
	[Fact]
	public void CashDisplayLoadsAddsDropsAndShowsGold()
	{
		PlayerPrefs.SetInt("gold", 150);
		CashDisplay cash = Host.Script<CashDisplay>("CashDisplay");
		Host.Frame();
		// Gold is read from the PlayerPrefs key "gold" and shown with two spaces before the pound
		// sign.
		Assert.Equal("Cash  £ 150", GUI.label);
		cash.gameObject.SendMessage("GoldPickUp", 50);
		Assert.Equal(200, PlayerPrefs.GetInt("gold"));
		cash.gameObject.SendMessage("GoldDrop", 80);
		Assert.Equal(120, PlayerPrefs.GetInt("gold"));
		// Dropping 500 from 120 stops at 0, in both the static value and the stored one.
		cash.gameObject.SendMessage("GoldDrop", 500);
		Assert.Equal(0, CashDisplay.gold);
		Assert.Equal(0, PlayerPrefs.GetInt("gold"));
	}

	[Fact]
	public void ShopsShowTheBuyItemOnlyWithEnoughGold()
	{
		// Each shop needs its exact price: at the price the buy item shows, and one less shows the
		// not-enough-cash object.
		foreach ((Type shop, int price) in new[] { (typeof(CashBuy100), 100), (typeof(CashMain), 100), (typeof(CashBuy500), 500) })
		{
			dynamic script = Host.Script(shop, shop.Name);
			GameObject buy = script.BuyItem = new GameObject("BuyItem");
			GameObject notEnough = script.NotEnoughCash = new GameObject("NotEnoughCash");
			CashDisplay.gold = price;
			Host.Frame();
			Assert.True(buy.activeSelf && !notEnough.activeSelf);
			CashDisplay.gold = price - 1;
			Host.Frame();
			Assert.True(!buy.activeSelf && notEnough.activeSelf);
			// Cleared so that earlier shops stop running before the next one is checked.
			GameObject.scene.Clear();
		}
	}

	[Fact]
	public void BuyButtonsPutThePrefabAtThePlayerAndTake100Gold()
	{
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(1, 2, 3);
		BuyAmmoButton ammo = Host.Button<BuyAmmoButton>(10, 10);
		// Tagging the templates lets FindWithTag find the bought copies, since Host.Prefab keeps
		// the templates themselves out of the scene.
		ammo.AmmoPrefab = Host.Prefab("Ammo", "Ammo");
		ammo.MyPlayer = player;
		BuyHealthButton health = Host.Button<BuyHealthButton>(100, 10);
		health.HealthPrefab = Host.Prefab("Health", "Health");
		health.MyPlayer = player;
		CashDisplay.gold = 300;
		Frame(TouchPhase.Began, 20, 20);
		// Beginning a touch on the ammo button (x 10-80, y 10-70) places one copy at the player's
		// position and takes 100 gold.
		Assert.Equal(new Vector3(1, 2, 3), GameObject.FindWithTag("Ammo").transform.position);
		Assert.Null(GameObject.FindWithTag("Health"));
		Assert.Equal(200, PlayerPrefs.GetInt("gold"));
		Frame(TouchPhase.Ended, 300, 300);
		// After the touch ends elsewhere, the button is back on its BuyAmmo texture, with no
		// second charge.
		Assert.Equal("BuyAmmo", ammo.guiTexture.texture.name);
		Assert.Equal(200, CashDisplay.gold);
		Frame(TouchPhase.Began, 110, 20);
		Frame(TouchPhase.Ended, 300, 300);
		// After a press and a release elsewhere, a health copy exists and gold is down to 100.
		Assert.NotNull(GameObject.FindWithTag("Health"));
		Assert.Equal("BuyHealth", health.guiTexture.texture.name);
		Assert.Equal(100, PlayerPrefs.GetInt("gold"));
	}

	[Fact]
	public void BuildingsSpawnOnceAndGoWhenThePlayerLeaves()
	{
		Collider player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
		Collider other = new GameObject("Other").AddComponent<Collider>();
		GameObject enemy = new GameObject("Enemy") { tag = "Enemy" };
		BuildingDestroy destroy = Host.Buildings();
		GameObject spawn = destroy.SpawnTrigger;
		// A collider not tagged Player spawns nothing.
		spawn.SendMessage("OnTriggerEnter", other);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Buildings"));
		spawn.SendMessage("OnTriggerEnter", player);
		Assert.Single(GameObject.FindGameObjectsWithTag("Buildings"));
		Assert.False(spawn.activeSelf);
		// A second entry still leaves only one set of buildings.
		spawn.SendMessage("OnTriggerEnter", player);
		Assert.Single(GameObject.FindGameObjectsWithTag("Buildings"));
		destroy.gameObject.SendMessage("OnTriggerExit", other);
		Assert.Single(GameObject.FindGameObjectsWithTag("Buildings"));
		Assert.Contains(enemy, GameObject.scene);
		// The player leaving removes the buildings and the Enemy-tagged object, and turns the
		// spawn trigger back on.
		destroy.gameObject.SendMessage("OnTriggerExit", player);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Buildings"));
		Assert.DoesNotContain(enemy, GameObject.scene);
		Assert.True(spawn.activeSelf);
	}

	[Fact]
	public void VehicleEnterIsActiveWhileThePlayerIsInside()
	{
		Collider player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
		CarEnterTrigger trigger = Host.Script<CarEnterTrigger>("CarEnterTrigger");
		trigger.VehicleEnterScript = new GameObject("VehicleEnter");
		trigger.VehicleEnterScript.SetActive(false);
		trigger.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(trigger.VehicleEnterScript.activeSelf);
		trigger.gameObject.SendMessage("OnTriggerExit", player);
		Assert.False(trigger.VehicleEnterScript.activeSelf);
	}

	[Fact]
	public void StartLoadsTheLevelAndUpgradeOpensTheStore()
	{
		Host.Button<StartGameButton>(10, 10).SceneOne = "Level One";
		Host.Button<UpgradeButton>(100, 10);
		Application.loadedLevelName = Application.openedURL = null;
		Frame(TouchPhase.Began, 200, 200);
		// A touch on no button changes neither value.
		Assert.Null(Application.openedURL ?? Application.loadedLevelName);
		Frame(TouchPhase.Began, 110, 20);
		Assert.Equal("https://play.google.com/store/apps/details?id=com.examplestudio.game.Full", Application.openedURL);
		// The upgrade button opens the store page without loading a level.
		Assert.Null(Application.loadedLevelName);
		Frame(TouchPhase.Began, 20, 20);
		Assert.Equal("Level One", Application.loadedLevelName);
		// The scene is empty because LoadLevel clears it.
		Assert.Empty(GameObject.scene);
	}

	[Fact]
	public void ReloadAndSwapTurnTheFrontWheelsWhileHeld()
	{
		Transform left = new GameObject("FrontLeftWheel").transform;
		Transform right = new GameObject("FrontRightWheel").transform;
		ReloadWeaponButton reload = Host.Button<ReloadWeaponButton>(10, 10);
		reload.FrontLeftWheel = left;
		reload.FrontRightWheel = right;
		SwapWeaponButton swap = Host.Button<SwapWeaponButton>(100, 10);
		swap.FrontLeftWheel = left;
		swap.FrontRightWheel = right;
		// Reload turns both front wheels to -40 and swap turns them to 40 while held; ending the
		// touch, on the button or elsewhere, sets them back to 0.
		foreach ((float x, float angle) in new[] { (20f, -40f), (110f, 40f) })
		{
			Frame(TouchPhase.Began, x, 20);
			Assert.Equal(new[] { angle, angle }, new[] { left.localEulerAngles.y, right.localEulerAngles.y });
			Frame(TouchPhase.Ended, x, 20);
			Assert.Equal(new[] { 0f, 0f }, new[] { left.localEulerAngles.y, right.localEulerAngles.y });
			Frame(TouchPhase.Began, x, 20);
			Frame(TouchPhase.Ended, 300, 300);
			Assert.Equal(new[] { 0f, 0f }, new[] { left.localEulerAngles.y, right.localEulerAngles.y });
		}
	}

	[Fact]
	public void PedalsShowThePressedTextureOnlyWhileTouched()
	{
		Component[] pedals = { Host.Button<DriveButton>(10, 10), Host.Button<BrakingButton>(100, 10), Host.Button<ReversingButton>(190, 10) };
		for (int touched = 0; touched < pedals.Length; touched++)
		{
			// The touch x values 20, 110 and 200 fall inside each pedal in turn. Only the touched
			// pedal's texture name, which is the name of its field, ends in "Texture".
			Frame(TouchPhase.Stationary, 20 + touched * 90, 20);
			for (int i = 0; i < pedals.Length; i++)
			{
				Assert.Equal(i == touched, pedals[i].guiTexture.texture.name.EndsWith("Texture"));
			}
		}
	}
}
