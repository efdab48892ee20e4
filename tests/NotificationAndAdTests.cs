/*
 * Checks that buttons post their notification through NotificationCenter, and that the ad scripts
 * call AdunionUnityIns only on Android, reading back the fields it records.
 */
using System;
using UnityEngine;
using Xunit;

public class NotificationAndAdTests : Scene
{
	[Fact]
	public void ButtonsPostTheirNotificationToItsObserversOnly()
	{
		Listener listener = Host.Script<Listener>("Listener");
		foreach (string name in new[] { "Aiming", "SwitchMode", "Pickupz" })
		{
			NotificationCenter.DefaultCenter().AddObserver(listener, name);
		}
		Host.Button<ScopeButton>(10, 10);
		Host.Button<LauncherModeButton>(100, 10);
		Host.Button<TakeItemButton>(190, 10);
		foreach ((float x, string name) in new[] { (20f, "Aiming"), (110f, "SwitchMode"), (200f, "Pickupz") })
		{
			Listener.heard.Clear();
			Frame(TouchPhase.Began, x, 20);
			Assert.Equal(new[] { name }, Listener.heard);
		}
		NotificationCenter.DefaultCenter().AddObserver(listener, "Pickupzn");
		Listener.heard.Clear();
		// A touch on none of the buttons is expected to give Pickupzn alone, now that it has an
		// observer.
		Frame(TouchPhase.Began, 300, 300);
		Assert.Equal(new[] { "Pickupzn" }, Listener.heard);
	}

	[Fact]
	public void OnAndroidTheAdScriptsAskTheSdk()
	{
		foreach (Type type in new[] { typeof(AdunionUnityJs), typeof(QuatanexGamesButton) })
		{
			// A fresh instance per script, so values left by the previous script cannot pass the
			// checks.
			AdunionUnityIns.Instance = new AdunionUnityIns();
			Input.touches = new Touch[0];
			Host.Script(type, type.Name);
			Host.Frame();
			Assert.True(AdunionUnityIns.Instance.initialised);
			Assert.Null(AdunionUnityIns.Instance.fullScreenPlacement);
			Assert.Equal(type == typeof(AdunionUnityJs) ? 1 : 0, AdunionUnityIns.Instance.bannerPosition);
			// 745,420 lies in the More Games area (695-795 by 370-470) and asks for the
			// "gamedefault" full-screen ad.
			Frame(TouchPhase.Ended, 745, 420);
			Assert.Equal("gamedefault", AdunionUnityIns.Instance.fullScreenPlacement);
			GameObject.scene.Clear();
		}
		Host.Script<QuatanexFullScreen>("QuatanexFullScreen");
		Host.Begin();
		// QuatanexFullScreen asks for "gameexit" as soon as it starts, without a frame.
		Assert.Equal("gameexit", AdunionUnityIns.Instance.fullScreenPlacement);
	}

	[Fact]
	public void OffAndroidNoAdScriptCallsTheSdk()
	{
		Application.platform = RuntimePlatform.WindowsEditor;
		AdunionUnityIns.Instance = new AdunionUnityIns();
		Host.Script<AdunionUnityJs>("AdunionUnityJs");
		Host.Script<QuatanexGamesButton>("QuatanexGamesButton");
		Host.Script<QuatanexFullScreen>("QuatanexFullScreen");
		Frame(TouchPhase.Ended, 745, 420);
		Assert.False(AdunionUnityIns.Instance.initialised);
		Assert.Null(AdunionUnityIns.Instance.fullScreenPlacement);
		Assert.Equal(0, AdunionUnityIns.Instance.bannerPosition);
	}
}
