/*
 * Base for the test classes: its constructor resets the shared static scene, input, screen,
 * platform and vehicle inputs before each test, and the assembly attribute stops tests running in
 * parallel over that state.
 */
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public class Scene
{
	public Scene()
	{
		GameObject.scene.Clear();
		Input.touches = new Touch[0];
		Screen.width = 800;
		Screen.height = 480;
		Time.deltaTime = 0.02f;
		Application.platform = RuntimePlatform.Android;
		CarMain.BrakeHand = CarMain.SteerLR = CarMain.AxisV = BusMain.BusBrakeHand = BusMain.BusSteerLR = 0;
	}

	public static void Frame(TouchPhase phase, float x, float y)
	{
		Host.Touch(phase, x, y);
		Host.Frame();
	}
}
