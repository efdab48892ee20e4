// The start: plays Unity's part for the game's scripts. It builds the menu and the level, reads one frame of the
// player's input a line from standard input, runs the scripts as Unity would and prints what each frame changed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Screen.height has to match GUI.Button, which flips a touch's y against it, because GUI
// rectangles count y from the top and touches count from the bottom. The platform is Android
// because the ad tests expect the ad scripts to reach the SDK only there.
Screen.width = 800;
Screen.height = 480;
Time.deltaTime = 0.02f;
Application.platform = RuntimePlatform.Android;
// player stays null until BuildLevel runs, and the loop reads that null as "level not built yet";
// cash is filled in at the same time.
Collider player = null;
CashDisplay cash = null;
// The state printed last, keyed as State builds it; Show compares each new snapshot with it and
// prints only the differences.
Dictionary<string, string> shown = new Dictionary<string, string>();

// Host.Button names the object after its type, places a 70 by 60 GUITexture and prints its
// rectangle so the player can aim touches; SceneOne is the level that StartGameButton loads.
Host.Button<StartGameButton>(300, 200).SceneOne = "Level One";
Host.Script<QuatanexGamesButton>("QuatanexGamesButton");
Host.Button<UpgradeButton>(300, 80);
// QuatanexGamesButton is made with Host.Script, which prints nothing, so its touch area is printed
// here.
Console.WriteLine("More Games at x 695-795, y 370-470");
Start("menu");

string line;
// Each input line is one frame, and the loop ends at end of input. "began 320 220" is a touch, and
// "enter SpawnTrigger" or "exit DestroyTrigger" is a trigger event. "pickup 50", or any other word
// followed by a number, is a gold change. Any other line, such as an empty one, runs a frame with
// no touch.
for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
{
	string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Touches are cleared first, so a touch lasts only the frame it is typed for, and a held
	// Stationary or Moved touch must be typed again each frame.
	Input.touches = new Touch[0];
	if (word.Length == 3)
	{
		// The phase is parsed ignoring case; a phase or number that does not parse throws and ends
		// the run.
		Host.Touch(Enum.Parse<TouchPhase>(word[0], true), float.Parse(word[1]), float.Parse(word[2]));
	}
	else if (word.Length == 2 && (word[0] == "enter" || word[0] == "exit"))
	{
		// The first active object with that name gets the trigger message, with the player's
		// collider as argument; an unknown or inactive name does nothing because of the ?.
		// operator.
		GameObject.scene.Find(found => found.name == word[1] && found.activeSelf)?.SendMessage(word[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", player);
	}
	else if (word.Length == 2)
	{
		// "pickup" sends GoldPickUp, and any other first word sends GoldDrop; the amount must
		// parse as an integer.
		cash.gameObject.SendMessage(word[0] == "pickup" ? "GoldPickUp" : "GoldDrop", int.Parse(word[1]));
	}
	Host.Frame();
	Show("frame " + frame);
	// LoadLevel clears the scene and records the name, so the level is built here on the frame
	// StartGameButton fires. After that player is no longer null, so this runs once.
	if (Application.loadedLevelName != null && player == null)
	{
		BuildLevel();
	}
}

void BuildLevel()
{
	player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
	CarControl car = Host.Vehicle("Car", typeof(CarMain));
	// The car is rolled 180 degrees and moving down, and the bus lies on its side, so FlipButton
	// has something visible to right.
	car.transform.localEulerAngles = new Vector3(0, 90, 180);
	car.rigidbody.velocity = new Vector3(0, -3, 0);
	CarControl bus = Host.Vehicle("Bus", typeof(BusMain));
	bus.transform.localEulerAngles = new Vector3(0, 0, 90);
	// Thirteen buttons in rows of five, 80 apart across and 70 apart up. Index 7,
	// ReloadWeaponButton, lands at x 10 + 2 × 80 = 170 and y 10 + 1 × 70 = 80.
	Type[] buttons = { typeof(BrakeButton), typeof(ShootButton), typeof(DriveButton), typeof(BrakingButton), typeof(ReversingButton), typeof(FlipButton), typeof(ReloadWeaponButton), typeof(SwapWeaponButton), typeof(ScopeButton), typeof(LauncherModeButton), typeof(TakeItemButton), typeof(BuyAmmoButton), typeof(BuyHealthButton) };
	for (int i = 0; i < buttons.Length; i++)
	{
		Host.Button(buttons[i], 10 + i % 5 * 80, 10 + i / 5 * 70);
	}
	ReloadWeaponButton reload = Get<ReloadWeaponButton>();
	reload.FrontLeftWheel = car.FrontLeftWheel.transform;
	reload.FrontRightWheel = car.FrontRightWheel.transform;
	SwapWeaponButton swap = Get<SwapWeaponButton>();
	swap.FrontLeftWheel = car.FrontLeftWheel.transform;
	swap.FrontRightWheel = car.FrontRightWheel.transform;
	BuyAmmoButton ammo = Get<BuyAmmoButton>();
	ammo.AmmoPrefab = Host.Prefab("Ammo", "Untagged");
	ammo.MyPlayer = player.gameObject;
	BuyHealthButton health = Get<BuyHealthButton>();
	health.HealthPrefab = Host.Prefab("Health", "Untagged");
	health.MyPlayer = player.gameObject;
	Host.Script<CarSteeringWheel>("CarSteeringWheel");
	Console.WriteLine("CarSteeringWheel at x 580-780, y 20-220, centre 680 120");
	CarButtons turbo = Host.Script<CarButtons>("CarButtons");
	turbo.FrontLeftWheel = car.FrontLeftWheel;
	turbo.FrontRightWheel = car.FrontRightWheel;
	turbo.BackLeftWheel = car.BackLeftWheel;
	turbo.BackRightWheel = car.BackRightWheel;
	Console.WriteLine("Turbo at x 425-475, y 100-150");
	Host.Script<AdunionUnityJs>("AdunionUnityJs");
	Console.WriteLine("More Games at x 695-795, y 370-470");
	cash = Host.Script<CashDisplay>("CashDisplay");
	foreach (Type shop in new[] { typeof(CashBuy100), typeof(CashBuy500), typeof(CashMain) })
	{
		dynamic script = Host.Script(shop, shop.Name);
		script.BuyItem = new GameObject(shop.Name + "Item");
		script.NotEnoughCash = new GameObject(shop.Name + "NotEnoughCash");
	}
	new GameObject("StrayEnemy") { tag = "Enemy" };
	Host.Buildings();
	CarEnterTrigger enter = Host.Script<CarEnterTrigger>("CarEnterTrigger");
	enter.VehicleEnterScript = new GameObject("VehicleEnter");
	enter.VehicleEnterScript.SetActive(false);
	enter.PlayerToUnparent = player.gameObject;
	Listener listener = Host.Script<Listener>("Listener");
	foreach (string name in new[] { "Aiming", "SwitchMode", "Pickupz", "Pickupzn" })
	{
		NotificationCenter.DefaultCenter().AddObserver(listener, name);
	}
	Console.WriteLine("triggers: SpawnTrigger, DestroyTrigger, CarEnterTrigger");
	// Only the objects just built get Awake and Start, because Host remembers the ones already
	// started.
	Start(Application.loadedLevelName);
}

// Looks the component up by object name, which Host.Button set to the type name; with no such
// object Find returns null and the GetComponent call throws.
T Get<T>() where T : Component
{
	return GameObject.scene.Find(found => found.name == typeof(T).Name).GetComponent<T>();
}

// The snapshot is taken before Awake and Start, so the printed changes are exactly what those
// messages did.
void Start(string scene)
{
	shown = State();
	Host.Begin();
	Show(scene + " started");
}

// Prints changed or new entries with their value, removed ones as "gone", then the notifications
// heard, e.g. "frame 3: cash 50 (label: Cash  £ 50); notified Aiming". heard is cleared and the
// snapshot kept, so nothing is printed twice.
void Show(string title)
{
	Dictionary<string, string> now = State();
	IEnumerable<string> changes = now.Where(entry => shown.GetValueOrDefault(entry.Key) != entry.Value).Select(entry => entry.Key + " " + entry.Value)
		.Concat(shown.Keys.Where(key => !now.ContainsKey(key)).Select(key => key + " gone"))
		.Concat(Listener.heard.Select(name => "notified " + name));
	Console.WriteLine(title + ": " + (changes.Any() ? string.Join("; ", changes) : "no change"));
	Listener.heard.Clear();
	shown = now;
}

Dictionary<string, string> State()
{
	Dictionary<string, string> state = new Dictionary<string, string>
	{
		["cash"] = CashDisplay.gold + " (label: " + GUI.label + ")",
		["handbrake"] = CarMain.BrakeHand + " bus " + BusMain.BusBrakeHand,
		["throttle"] = CarMain.AxisV.ToString(),
		["steer"] = CarMain.SteerLR + " bus " + BusMain.BusSteerLR + " x steerMax " + CarControl.steerMax,
		["wheel angle"] = CarSteeringWheel.wheelAngle.ToString("0.##"),
		["level"] = Application.loadedLevelName,
		["opened"] = Application.openedURL,
		["ads"] = "initialised " + AdunionUnityIns.Instance.initialised + " full screen " + AdunionUnityIns.Instance.fullScreenPlacement + " banner " + AdunionUnityIns.Instance.bannerPosition,
	};
	foreach (GameObject found in GameObject.scene)
	{
		string text = found.activeSelf ? "active " : "inactive ";
		WheelCollider wheel = found.GetComponent<WheelCollider>();
		Rigidbody body = found.GetComponent<Rigidbody>();
		text += found.GetComponent<GUITexture>()?.texture?.name;
		text += wheel == null ? "" : "steer " + wheel.steerAngle + " torque " + wheel.motorTorque + " brake " + wheel.brakeTorque + " turned " + found.transform.localEulerAngles.y;
		text += body == null ? "" : "at " + Text(found.transform.position) + " rotation " + Text(found.transform.localEulerAngles) + " velocity " + Text(body.velocity);
		string key = found.name;
		// Objects sharing a name get numbered keys in scene order: a second Ammo copy becomes
		// "Ammo 2" and a third "Ammo 3".
		for (int copy = 2; state.ContainsKey(key); copy++)
		{
			key = found.name + " " + copy;
		}
		// Trim drops the trailing space left when an object has no texture, wheel or body, leaving
		// just "active" or "inactive".
		state[key] = text.Trim();
	}
	return state;
}

string Text(Vector3 vector)
{
	return "(" + vector.x + ", " + vector.y + ", " + vector.z + ")";
}

public class Host
{
	public static T Script<T>(string name) where T : Component
	{
		return (T)Script(typeof(T), name);
	}

	/// <summary>
	/// Each public Texture2D field gets a texture named after the field, so a switch between such
	/// fields shows by name in the printed state and in the tests.
	/// </summary>
	public static Component Script(Type type, string name)
	{
		Component script = new GameObject(name).AddComponent(type);
		foreach (System.Reflection.FieldInfo field in type.GetFields())
		{
			if (field.FieldType == typeof(Texture2D))
			{
				field.SetValue(script, new Texture2D { name = field.Name });
			}
		}
		return script;
	}

	public static T Button<T>(float x, float y) where T : Component
	{
		return (T)Button(typeof(T), x, y);
	}

	public static Component Button(Type type, float x, float y)
	{
		Component button = Script(type, type.Name);
		// The new object must carry a GUITexture or this line throws. The inset is fixed at 70 ×
		// 60, so x 300 prints as "300-370".
		button.guiTexture.pixelInset = new Rect(x, y, 70, 60);
		Console.WriteLine(type.Name + " at x " + x + "-" + (x + 70) + ", y " + y + "-" + (y + 60));
		return button;
	}

	/// <summary>
	/// The four wheels are separate objects named after the vehicle, e.g. "CarFrontLeftWheel", each
	/// with a WheelCollider; the main script's Awake later finds the CarControl added here.
	/// </summary>
	public static CarControl Vehicle(string name, Type main)
	{
		CarControl vehicle = Script<CarControl>(name);
		vehicle.gameObject.AddComponent(main);
		vehicle.gameObject.AddComponent<Rigidbody>();
		vehicle.FrontLeftWheel = Script<WheelCollider>(name + "FrontLeftWheel");
		vehicle.FrontRightWheel = Script<WheelCollider>(name + "FrontRightWheel");
		vehicle.BackLeftWheel = Script<WheelCollider>(name + "BackLeftWheel");
		vehicle.BackRightWheel = Script<WheelCollider>(name + "BackRightWheel");
		return vehicle;
	}

	public static BuildingDestroy Buildings()
	{
		// SpawnTrigger points at its own object, and DestroyTrigger points at the same one, so the
		// spawner can be switched off and back on.
		BuildingsSpawn spawn = Script<BuildingsSpawn>("SpawnTrigger");
		spawn.BuildingsPrefab = Prefab("Buildings", "Buildings");
		spawn.SpawnTrigger = spawn.gameObject;
		spawn.TagToSpawn = "Buildings";
		BuildingDestroy destroy = Script<BuildingDestroy>("DestroyTrigger");
		destroy.SpawnTrigger = spawn.gameObject;
		destroy.TagToDestroy = "Buildings";
		destroy.StrayEnemyTag = "Enemy";
		return destroy;
	}

	/// <summary>
	/// Removed from the scene at once, so the template gets no messages, is not printed and is not
	/// found by tag; Instantiate still copies its name and tag.
	/// </summary>
	public static GameObject Prefab(string name, string tag)
	{
		GameObject prefab = new GameObject(name) { tag = tag };
		GameObject.scene.Remove(prefab);
		return prefab;
	}

	public static void Touch(TouchPhase phase, float x, float y)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
	}

	private static HashSet<GameObject> started = new HashSet<GameObject>();

	public static void Begin()
	{
		// The list is fixed before any message is sent, so objects made during Awake or Start wait
		// for the next Begin; every Awake here runs before any Start.
		List<GameObject> fresh = GameObject.scene.Where(found => !started.Contains(found)).ToList();
		fresh.ForEach(found => found.SendMessage("Awake"));
		fresh.ForEach(found => found.SendMessage("Start"));
		started.UnionWith(fresh);
	}

	public static void Frame()
	{
		Begin();
		// Each message goes to all active objects before the next message starts. The scene is
		// copied per message, so an object made in FixedUpdate still gets Update and OnGUI this
		// frame but gets Awake and Start only next frame. An object removed mid-pass still gets
		// that pass's message.
		foreach (string message in new[] { "FixedUpdate", "Update", "OnGUI" })
		{
			foreach (GameObject found in GameObject.scene.ToArray())
			{
				if (found.activeSelf)
				{
					found.SendMessage(message);
				}
			}
		}
	}
}

public class Listener : MonoBehaviour
{
	/// <summary>
	/// Static and kept in arrival order, shared with Show and the tests, which clear it themselves.
	/// </summary>
	public static List<string> heard = new List<string>();

	public virtual void Aiming() { heard.Add("Aiming"); }

	public virtual void SwitchMode() { heard.Add("SwitchMode"); }

	public virtual void Pickupz() { heard.Add("Pickupz"); }

	public virtual void Pickupzn() { heard.Add("Pickupzn"); }
}
