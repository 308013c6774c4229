// The scenes' objects, laid out in code as the engine's loader would from scene files (no scene
// files are written), one builder per build index. Names are the ones the typed commands use.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Vehicles.Car;

public static class Scenes {
	/// <summary>
	/// Each builder's position in this array is its build index, as numbered in the comments on the
	/// builders (Menu 0 through HowToPlay 5), so reordering the array changes which scene an index
	/// builds.
	/// </summary>
	public static readonly Action[] all = { Menu, Garage, LevelSelect, Loading, Game, HowToPlay };

	// 0: the main menu, its truck orbited by the camera.
	static void Menu() {
		GameObject camera = Make("Camera", "MainCamera", position: new Vector3(0, 3, -10));
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraFollowRobber>();
		Make("Truck", "Player");
		// Host.Load sets its building flag while a builder runs, so AddComponent wakes nothing
		// here. Fields assigned after AddComponent, such as btnSound and imgSound below, are
		// therefore in place before Awake and Start run.
		UIManager manager = Make("UI").AddComponent<UIManager>();
		manager.gameObject.AddComponent<AdsMode>();
		AddSounds(manager.gameObject);
		manager.gameObject.AddComponent<GameData>();
		manager.btnSound = Make("SoundButton").AddComponent<Image>();
		manager.imgSound = new[] { Art("sound on"), Art("sound off") };
	}

	// 1: the garage; each lock overlay sits on its truck.
	static void Garage() {
		Make("Camera", "MainCamera").AddComponent<Camera>();
		var cars = new GameObject[4];
		var locks = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// Each car starts inactive and its lock is its child, so neither is active in its
			// hierarchy. Find and FindGameObjectWithTag skip Car2 and Locked2 until Car2 is
			// activated. Index i names the same truck in carArray and carArray_locked.
			cars[i] = Make("Car" + i, active: false);
			locks[i] = Make("Locked" + i, parent: cars[i]);
		}
		UIManager manager = Make("UI").AddComponent<UIManager>();
		AddSounds(manager.gameObject);
		manager.carArray = cars;
		manager.carArray_locked = locks;
		manager.txtMoney = Label("Money");
		manager.proWeight = Make("Weight").AddComponent<Image>();
		manager.proAcceleration = Make("Acceleration").AddComponent<Image>();
		manager.proSpeed = Make("Speed").AddComponent<Image>();
		manager.proHandling = Make("Handling").AddComponent<Image>();
		manager.proBraking = Make("Braking").AddComponent<Image>();
		manager.PriceGroup = Make("PriceGroup");
		manager.txtPrice = Label("Price", manager.PriceGroup);
		manager.dialog = Make("BuyDialog", active: false);
		manager.dialog_2 = Make("NoMoneyDialog", active: false);
		GameObject picker = Make("ColorPicker");
		GameObject hue = Make("Hue", parent: picker);
		hue.AddComponent<ColorHuePicker>();
		hue.AddComponent<Draggable>();
		GameObject receiver = Make("ColorReceiver");
		receiver.AddComponent<ExampleColorReceiver>();
		picker.AddComponent<ColorPicker>().receiver = receiver;
	}

	// 2: the level select; each lock sits on its level.
	static void LevelSelect() {
		UIManager manager = Make("UI").AddComponent<UIManager>();
		AddSounds(manager.gameObject);
		manager.txtMoney = Label("Money");
		for (int n = 1; n <= 10; n++) {
			GameObject level = Make("Level" + n);
			// Level n gets mission n, level n and 10000 × n as a float for money; Level3, for
			// example, gets 30000. Its lock is a child, so it is hidden along with the level.
			Wire(level.AddComponent<Level>(), ("mission", n), ("level", n), ("money", 10000f * n), ("lockObj", Make("Lock" + n, parent: level)));
		}
		Text mission = Label("MissionText");
		mission.text = new Mission().defaultString;
		mission.gameObject.AddComponent<updateMissionInfor>().theMission = mission;
	}

	// 3: the loading screen.
	static void Loading() {
		GameObject loading = Make("Loading", "loading");
		Wire(loading.AddComponent<LoadingProcess>(), ("percent", Label("Percent", loading)), ("process", Make("Bar", parent: loading).AddComponent<Image>()));
	}

	// 4: the game; level n starts at StartN, heading along x, and ends at EndN.
	static void Game() {
		UIManager manager = Make("UI").AddComponent<UIManager>();
		manager.gameObject.AddComponent<AdsMode>();
		AddSounds(manager.gameObject);
		manager.M_Time = Label("Timer");
		manager.dialogInforGame = Make("MissionDialog", active: false);
		// Each dialog starts inactive and its labels are its children, so they are hidden with it.
		// The manager reaches them through these references, not through Find, which skips
		// inactive objects.
		manager.txtNotifyIngame = Label("MissionText", manager.dialogInforGame);
		manager.dialogFailed = Make("FailedDialog", active: false);
		manager.txtNotify = Label("FailedText", manager.dialogFailed);
		manager.dialogCompleted = Make("CompletedDialog", active: false);
		manager.txtCollision = Label("CollisionText", manager.dialogCompleted);
		manager.txtMoneyReceive = Label("MoneyText", manager.dialogCompleted);
		manager.txtHandleTime = Label("TimeText", manager.dialogCompleted);
		manager.mPause = Make("PauseButton").AddComponent<Image>();
		manager.imgPause = new[] { Art("pause"), Art("resume") };
		GameObject camera = Make("Camera", "MainCamera", position: new Vector3(0, 5, -10));
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraController>();
		Make("CameraFocus", "CameraFocusPoint");
		Make("Position1", "position1", position: new Vector3(0, 2, 1));
		Make("Position2", "position2", position: new Vector3(0, 6, -12));
		AutoCam autoCam = Make("AutoCam").AddComponent<AutoCam>();
		Make("Minimap", position: new Vector3(0, 50, 0)).AddComponent<MinimapController>().mAutocam = autoCam;
		var trucks = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// All four trucks share the Player tag and start inactive.
			// FindGameObjectWithTag("Player") returns null until one is activated, and after that
			// it returns the first active truck in creation order.
			trucks[i] = Make("Truck" + i, "Player", active: false);
			trucks[i].AddComponent<CarUserControl>();
			trucks[i].AddComponent<BoxCollider>();
			Wire(trucks[i].AddComponent<truckCollision>(), ("_UIManager", manager));
		}
		GameObject holder = Make("Dogs", position: new Vector3(0, 1, -2));
		var dogs = new GameObject[7];
		for (int i = 0; i < 7; i++) {
			// Dogs stand in two columns, one row further back for each pair: Dog1 (i = 0) at (0,
			// 1, -2), Dog4 (i = 3) at (1, 1, -3), Dog7 (i = 6) at (0, 1, -5). These are world
			// positions, and moving the holder later shifts them all by the same offset.
			dogs[i] = Make("Dog" + (i + 1), "dog", holder, false, new Vector3(i % 2, 1, -2 - i / 2));
			dogs[i].AddComponent<Animator>();
			dogs[i].AddComponent<BoxCollider>();
			dogs[i].AddComponent<Rigidbody>();
			dogs[i].AddComponent<NavMeshAgent>().enabled = false;
			Wire(dogs[i].AddComponent<Dog>(), ("_UIManager", manager));
		}
		GameObject checkpoint = Make("Checkpoint", "end");
		// Host.Trigger hands each side the other's GetComponent<Collider>(), so without this
		// BoxCollider a trigger with the checkpoint would pass null. The trucks, dogs, ground, sea
		// and AI car carry one for the same reason.
		checkpoint.AddComponent<BoxCollider>();
		var starts = new Transform[10];
		var ends = new Transform[10];
		for (int n = 1; n <= 10; n++) {
			// Level n is stored at index n - 1. Start3 sits at (300, 0, 0) and End3 at (300, 0,
			// 500). The 90 degree yaw makes a forward heading point along +x, since sin 90° = 1
			// and cos 90° = 0.
			starts[n - 1] = Make("Start" + n, position: new Vector3(100 * n, 0, 0)).transform;
			starts[n - 1].rotation = Quaternion.Euler(0, 90, 0);
			ends[n - 1] = Make("End" + n, position: new Vector3(100 * n, 0, 500)).transform;
		}
		Make("Ground", "plan").AddComponent<BoxCollider>();
		Make("Sea", "sea", position: new Vector3(0, -5, 1000)).AddComponent<BoxCollider>();
		GameObject aiCar = Make("AICar", "AI", position: new Vector3(50, 0, 50));
		aiCar.AddComponent<BoxCollider>();
		Wire(aiCar.AddComponent<NPCCollision>(), ("m_AudioCollision", Sound("crash")));
		GearBox();
		// This object is made last, and Host.Load wakes and starts objects in creation order. Its
		// Awake and Start therefore run after those of every active object built before it.
		GameManager game = Make("GameManager").AddComponent<GameManager>();
		game.checkpoint = checkpoint.transform;
		game.cargo = dogs;
		game.getdog = holder;
		game.carArr = trucks;
		game.start_position = starts;
		game.end_position = ends;
		game.mUIManager = manager;
	}

	// 5: how to play; GameController comes first, so that its truck exists when the others look
	// for the Player.
	static void HowToPlay() {
		GameObject start = Make("Start", position: new Vector3(10, 0, 10));
		// Because the truck is inactive, it gets no Awake or Start from the load, and a Player
		// search finds nothing until it is activated.
		GameObject truck = Make("TruckPrefab", "Player", active: false);
		truck.AddComponent<CarUserControl>();
		// The focus point is a child, so moving the truck moves it by the same offset. The truck
		// sits at the origin, so the focus starts 2 up and 5 back along z.
		Make("focus", parent: truck, position: new Vector3(0, 2, -5));
		GameObject camera = Make("Camera", "MainCamera");
		camera.AddComponent<Camera>();
		// FollowCamera is added to the camera while the arguments are built, before Wire sets any
		// field. m_CarList gets a one-element array holding the truck.
		Wire(Make("GameController").AddComponent<GameController>(), ("m_CarList", new[] { truck }), ("m_StartPosition", start.transform), ("m_FollowCamera", camera.AddComponent<FollowCamera>()));
		Make("UI").AddComponent<UIManager>();
		GearBox();
		GameObject tutorial = Make("Tutorial");
		GameObject dialog = Make("TutorialDialog", active: false);
		// Next is active but sits under the inactive dialog, so it stays hidden until the dialog
		// is activated. Finish stays hidden even then, until it is activated itself.
		Wire(tutorial.AddComponent<PlayTutorial>(), ("dialog", dialog), ("btnNext", Make("Next", parent: dialog)),
			("btnFinish", Make("Finish", parent: dialog, active: false)), ("txtTutorial", Label("TutorialText", dialog)),
			("txtTimeContrain", Label("TimeText")), ("steering", Make("Steering", active: false)), ("brake", Make("BrakeButton", active: false)),
			("throttle", Make("ThrottleButton", active: false)), ("gear", Make("GearButton", active: false)));
	}

	static void GearBox() {
		GameObject gearBox = Make("GearBox");
		Wire(gearBox.AddComponent<Gear>(), ("gearSprite", new[] { Art("forward"), Art("reverse") }), ("m_GearBox", gearBox.AddComponent<Image>()));
	}

	static void AddSounds(GameObject gameObject) {
		Wire(gameObject.AddComponent<EventSound>(), ("bgSound", Sound("menu music")), ("click", Sound("click")));
	}

	/// <summary>
	/// Position is set before the parent so it stays a world position, because reparenting moves
	/// nothing. SetActive comes last; it calls Host.Wake, which does nothing while a builder runs.
	/// </summary>
	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, bool active = true, Vector3 position = default) {
		var gameObject = new GameObject(name) { tag = tag };
		gameObject.transform.position = position;
		// A null or destroyed parent leaves the object as a root. Host.Load removes and wakes
		// roots, and it reaches children only through them.
		if (parent) gameObject.transform.parent = parent.transform;
		gameObject.SetActive(active);
		return gameObject;
	}

	static Text Label(string name, GameObject parent = null) {
		return Make(name, parent: parent).AddComponent<Text>();
	}

	// Blank placeholders for the art and sound.
	static Sprite Art(string name) {
		return new Sprite { name = name };
	}

	static AudioClip Sound(string name) {
		return new AudioClip { name = name };
	}

	// Sets serialized fields, private ones too, as the loader does.
	static void Wire(object component, params (string field, object value)[] fields) {
		foreach (var (field, value) in fields) {
			// GetField with these flags finds instance fields of any access declared on the
			// component's type, plus non-private inherited ones; private fields of a base class
			// are not found. A wrong name makes GetField return null, so SetValue throws
			// NullReferenceException. A value of the wrong type, such as a float for an int field,
			// makes SetValue throw ArgumentException.
			component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
		}
	}
}
