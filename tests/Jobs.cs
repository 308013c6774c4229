/*
 * Plays the game through Program's text lines and checks the scenes, prefs and console log it
 * leaves. Each fact gets a fresh Jobs instance. Its constructor clears PlayerPrefs, sends Console
 * output into a private log and starts the program, so every fact begins at the menu with empty
 * prefs. Play feeds lines to Program.Run in order. Named, Shown, Text and Sprite then look objects
 * up by name in Host.objects, and Count counts regex matches in the log. The assembly attribute
 * turns off parallel runs, since the facts share static state such as PlayerPrefs, the Console
 * writer and Program.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job played as the program joins it: the typed lines of Program on Host and Scenes.
public class Jobs {
	/// <summary>
	/// Collects everything the program writes to Console, so Count can look for ad requests or
	/// OpenURL calls after the fact.
	/// </summary>
	readonly StringWriter log = new StringWriter();

	public Jobs() {
		// Cleared before Start so each fact sees the keys Start creates rather than values an
		// earlier fact saved.
		PlayerPrefs.DeleteAll();
		// Redirected before Start so messages written while the menu opens land in the log too.
		Console.SetOut(log);
		Program.Start();
	}

	/// <summary>
	/// Lines run one after another, and each line sees the scene state the earlier ones left.
	/// </summary>
	static void Play(params string[] lines) {
		foreach (string line in lines) Program.Run(line);
	}

	// From the menu through the level select into level n's game scene.
	static void PlayLevel(int level) {
		// The level pref is set first so level n counts as open on the level select; picking a
		// locked level only shows "Locked level!".
		PlayerPrefs.SetInt(Data.tag_level, level);
		// "wait 1.6" covers the loading screen, which is still filling after 0.5 s and done by 1.6
		// s.
		Play("UI clickPlayNow", "Level" + level + " CurrentLevel", "UI clickRace", "wait 1.6");
		// Scene indices as these facts use them: 0 menu, 1 garage, 2 level select, 3 loading, 4
		// game, 5 tutorial.
		Assert.Equal(4, Application.loadedLevel);
	}

	// An object of the scene, active or not.
	static GameObject Named(string name) => Host.objects.Single(o => o.name == name);

	/// <summary>
	/// Named throws unless exactly one object has the name, so these helpers need names unique
	/// among Host.objects.
	/// </summary>
	static bool Shown(string name) => Named(name).activeInHierarchy;

	/// <summary>
	/// Reads the Text component, which holds whatever string the scripts last set.
	/// </summary>
	static string Text(string name) => Named(name).GetComponent<Text>().text;

	/// <summary>
	/// The sprite's name tells a button's state, such as sound on/off, pause/resume or
	/// forward/reverse.
	/// </summary>
	static string Sprite(string name) => Named(name).GetComponent<Image>().sprite.name;

	/// <summary>
	/// The argument is a regex matched against all output since the constructor, so metacharacters
	/// in it match loosely.
	/// </summary>
	int Count(string line) => Regex.Matches(log.ToString(), line).Count;

	[Fact]
	public void MenuStartsTheMusicOnceRequestsAnAdAndOrbitsTheTruck() {
		AudioSource music = Named("bgSound").GetComponent<AudioSource>();
		Assert.True(music.loop);
		Assert.Equal("menu music", music.playing.name);
		// Start has to create these four keys, since the constructor cleared every pref.
		Assert.True(new[] { "money", "maxlevel", "currentlevel", "unlockedcar" }.All(PlayerPrefs.HasKey));
		Vector3 start = Named("Camera").transform.position;
		// The ad request comes between 2.9 and 3.1 s after the menu opens, not at once.
		Play("wait 2.9");
		Assert.Equal(0, Count("ad requested"));
		Play("wait 0.2");
		Assert.Equal(1, Count("ad requested"));
		Vector3 camera = Named("Camera").transform.position;
		Assert.NotEqual(start, camera);
		// The camera keeps a horizontal distance of 10 from the origin: sqrt(x² + z²) equals 10 to
		// three places after it has moved.
		Assert.Equal(10, Math.Sqrt(camera.x * camera.x + camera.z * camera.z), 3);
		Play("UI clickMyTruck", "UI btnPlay");
		Assert.Equal(2, Application.loadedLevel);
		// Assert.Same shows the music object is kept through the loads into the garage and level
		// select, not made anew.
		Assert.Same(music, Named("bgSound").GetComponent<AudioSource>());
	}

	[Fact]
	public void MenuButtonsLoadScenesOpenLinksAndQuitWithThePrefsSaved() {
		Play("UI clickMyTruck");
		Assert.Equal(1, Application.loadedLevel);
		Play("UI btnBack", "UI clickPlayNow");
		Assert.Equal(2, Application.loadedLevel);
		Play("UI btnBack");
		Assert.Equal(1, Application.loadedLevel);
		Play("UI btnBack", "UI clickWebsite", "UI clickRate");
		// clickWebsite and clickRate each write one OpenURL line, giving two.
		Assert.Equal(2, Count("OpenURL https://"));
		// Removed first so the check below proves that quitting wrote the file.
		File.Delete("playerprefs.txt");
		Play("UI clickExitGame");
		Assert.True(Host.quit);
		// Each line holds key, type and value separated by tabs; Lock0 set to 1 marks the first
		// truck as owned.
		Assert.Contains("Lock0\tint\t1", File.ReadAllLines("playerprefs.txt"));
	}

	[Fact]
	public void SoundButtonFlipsThePrefTheSpriteAndTheVolume() {
		Play("UI clickSound");
		// The sound pref toggles between 1 and -1, and the listener volume follows it: 0 for -1, 1
		// for 1.
		Assert.Equal(-1, PlayerPrefs.GetInt(Data.tag_sound));
		Assert.Equal("sound off", Sprite("SoundButton"));
		Assert.Equal(0, AudioListener.volume);
		Play("UI clickSound");
		Assert.Equal(1, PlayerPrefs.GetInt(Data.tag_sound));
		Assert.Equal("sound on", Sprite("SoundButton"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void ClickSoundPlaysAndIsGoneASecondLater() {
		Play("UI ButtonClick");
		// "a &&" uses the object's bool conversion to skip objects with no AudioSource; Single
		// then needs exactly one source playing "click".
		AudioSource click = Host.objects.Select(o => o.GetComponent<AudioSource>()).Single(a => a && a.playing.name == "click");
		Play("wait 0.9");
		// The click object is gone between 0.9 and 1.1 s, after which its component converts to
		// false.
		Assert.True(click);
		Play("wait 0.2");
		Assert.False(click);
	}

	[Fact]
	public void GarageShowsOneTruckAtATimeWithItsStatsPriceAndLock() {
		// After btnPreviousCar the first truck shows, owned, with no lock and no price.
		Play("UI clickMyTruck", "UI btnPreviousCar");
		Assert.True(Shown("Car0"));
		Assert.False(Shown("Locked0") || Shown("PriceGroup"));
		Assert.Equal("$0", Text("Money"));
		Play("UI btnNextCar");
		Assert.False(Shown("Car0"));
		Assert.True(Shown("Car1") && Shown("Locked1") && Shown("PriceGroup"));
		Assert.Equal("$50000", Text("Price"));
		// Stat bars take their fill straight from the Data tables at the shown truck's index.
		Assert.Equal(Data.mPerSpeed[1], Named("Speed").GetComponent<Image>().fillAmount);
		Assert.Equal(Data.mPerBraking[1], Named("Braking").GetComponent<Image>().fillAmount);
		// Three more steps from Car1 reach Car3 and hide Car2, one truck visible at a time.
		Play("UI btnNextCar", "UI btnNextCar", "UI btnNextCar");
		Assert.True(Shown("Car3"));
		Assert.False(Shown("Car2"));
	}

	[Fact]
	public void BuyingDeductsThePriceOnlyWithEnoughMoney() {
		// 60000 covers Car1's 50000 price once, leaving 10000, which is not enough for Car2.
		PlayerPrefs.SetFloat(Data.tag_money, 60000);
		Play("UI clickMyTruck", "UI btnNextCar", "UI btnBuy");
		Assert.True(Shown("BuyDialog"));
		Play("UI btnYes");
		Assert.False(Shown("BuyDialog"));
		Assert.Equal(10000, PlayerPrefs.GetFloat(Data.tag_money));
		// Ownership is saved as an int pref "Lock" plus the truck index, set to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Lock1"));
		Assert.Equal("$10000", Text("Money"));
		Play("UI btnNextCar", "UI btnBuy", "UI btnYes");
		Assert.True(Shown("NoMoneyDialog"));
		Assert.Equal(10000, PlayerPrefs.GetFloat(Data.tag_money));
		Assert.Equal(0, PlayerPrefs.GetInt("Lock2"));
		// btnOk closes the no-money dialog; btnNo closes the buy dialog without buying.
		Play("UI btnOk", "UI btnBuy", "UI btnNo");
		Assert.False(Shown("NoMoneyDialog") || Shown("BuyDialog"));
	}

	[Fact]
	public void PlayStartsOnlyWithAnOwnedTruck() {
		PlayerPrefs.SetFloat(Data.tag_money, 50000);
		Play("UI clickMyTruck", "UI btnNextCar", "UI btnPlay");
		// With Car1 still locked, btnPlay stays in the garage.
		Assert.Equal(1, Application.loadedLevel);
		Play("UI btnBuy", "UI btnYes", "UI btnPlay");
		Assert.Equal(2, Application.loadedLevel);
		// The selected truck index is saved; the level scene shows the truck it names.
		Assert.Equal(1, PlayerPrefs.GetInt(Data.tag_selectedCar));
	}

	[Fact]
	public void ColourPickerMovesTheHandleAndShowsTheHex() {
		// The handle moves to x 0.5; the label shows hue 0.5 as #00FFFF and hue 0 as #FF0000.
		Play("UI clickMyTruck", "drag Hue 0.5 0");
		Assert.Equal(new Vector3(0.5f, 0, 0), Named("Hue").transform.position);
		Assert.Equal("#00FFFF", GUI.labels.Single(l => l.drawer.name == "ColorReceiver").text);
		Play("drag Hue 0 0");
		Assert.Equal("#FF0000", GUI.labels.Single(l => l.drawer.name == "ColorReceiver").text);
	}

	[Fact]
	public void LevelSelectPicksUnlockedLevelsAndRacesOnlyAfterAPick() {
		// The wait lets the level buttons set their locks; with fresh prefs only level 1 is open.
		Play("UI clickPlayNow", "wait 0.1");
		Assert.False(Shown("Lock1"));
		Assert.True(Shown("Lock2") && Shown("Lock10"));
		Play("UI clickRace");
		// clickRace before any pick stays on the level select.
		Assert.Equal(2, Application.loadedLevel);
		Play("Level5 CurrentLevel");
		Assert.Equal("Locked level!", Text("MissionText"));
		Play("Level1 CurrentLevel");
		Assert.Equal(1, PlayerPrefs.GetInt(Data.tag_currentLevel));
		// Picking a level saves it as current and sets its reward pref, 10000 for level 1.
		Assert.Equal(10000, PlayerPrefs.GetFloat(Data.tag_levelMoney));
		Assert.Equal(Data.MissionInfor[1], Text("MissionText"));
		Play("UI clickRace");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void LoadingFillsTheBarThenLoadsTheGameWhichHidesIt() {
		Play("UI clickPlayNow", "Level1 CurrentLevel", "UI clickRace", "wait 0.5");
		float fill = Named("Bar").GetComponent<Image>().fillAmount;
		// After 0.5 s the bar is between 0.3 and 0.4, and the label shows fill × 100 without
		// decimals, e.g. 0.35 gives "35%".
		Assert.InRange(fill, 0.3f, 0.4f);
		Assert.Equal((fill * 100).ToString("f0") + "%", Text("Percent"));
		// 1.6 s in all finishes loading into the game scene, where the loading panel is hidden.
		Play("wait 1.1");
		Assert.Equal(4, Application.loadedLevel);
		Assert.False(Shown("Loading"));
	}

	[Fact]
	public void LevelSetupPlacesTheSelectedTruckTheCheckpointTheTimerAndTheDogs() {
		PlayerPrefs.SetInt(Data.tag_selectedCar, 2);
		PlayLevel(8);
		// Only the selected truck is active among the four.
		Assert.Equal(new[] { "Truck2" }, new[] { "Truck0", "Truck1", "Truck2", "Truck3" }.Where(Shown));
		// Truck and checkpoint go to the Start8 and End8 markers of level 8.
		Assert.Equal(Named("Start8").transform.position, Named("Truck2").transform.position);
		Assert.Equal(Named("End8").transform.position, Named("Checkpoint").transform.position);
		// Level 8 shows all seven dogs while level 1 shows three, so the count depends on the
		// level.
		Assert.Equal(7, Enumerable.Range(1, 7).Count(i => Shown("Dog" + i)));
		Play("UI TapToContinue");
		Assert.Equal("240", Text("Timer"));
	}

	[Fact]
	public void BriefingThenCountdownUntilTheLevelFails() {
		PlayLevel(1);
		Assert.Equal(3, Enumerable.Range(1, 7).Count(i => Shown("Dog" + i)));
		Assert.True(Shown("MissionDialog"));
		Assert.Equal(Data.MissionInfor[1], Text("MissionText"));
		// The timer reads 110 after 10 s, so level 1 starts it at 120; after 110 s more it reaches
		// 0 and the failed dialog opens.
		Play("UI TapToContinue", "wait 10");
		Assert.False(Shown("MissionDialog"));
		Assert.Equal("110", Text("Timer"));
		Assert.False(Shown("FailedDialog"));
		Play("wait 110");
		Assert.True(Shown("FailedDialog"));
		Assert.Equal("0", Text("Timer"));
	}

	[Fact]
	public void ThrottleBrakeAndGearDriveTheTruck() {
		PlayLevel(1);
		Transform truck = Named("Truck0").transform;
		Play("UI TapToContinue", "UI Throttle", "wait 1");
		// One second of throttle carries Truck0 past x 100 along the x axis, with z unchanged.
		Assert.True(truck.position.x > 100);
		Assert.Equal(0, truck.position.z, 3);
		Play("UI UnThrottle", "UI Brake", "wait 1");
		float stopped = truck.position.x;
		Play("wait 1");
		// After braking the truck stays put: a second more leaves x exactly the same.
		Assert.Equal(stopped, truck.position.x);
		// ChangeGear flips to reverse, after which throttle drives x down.
		Play("GearBox ChangeGear", "UI UnBrake", "UI Throttle", "wait 1");
		Assert.Equal("reverse", Sprite("GearBox"));
		Assert.True(truck.position.x < stopped);
		// Braking, then changing gear again, returns to forward.
		Play("UI Brake", "wait 1", "GearBox ChangeGear", "UI UnBrake");
		float back = truck.position.x;
		Play("wait 1");
		Assert.Equal("forward", Sprite("GearBox"));
		Assert.True(truck.position.x > back);
	}

	[Fact]
	public void CameraSwitchesPositionsAndTheMinimapTurnsWithTheTruck() {
		PlayLevel(1);
		// The first CameraChange parents the camera to the truck and moves the focus to Position1;
		// the second unparents it and uses Position2.
		Play("Camera CameraChange");
		Assert.Same(Named("Truck0").transform, Named("Camera").transform.parent);
		Assert.Equal(Named("Position1").transform.position, Named("CameraFocus").transform.position);
		Play("Camera CameraChange");
		Assert.Null(Named("Camera").transform.parent);
		Assert.Equal(Named("Position2").transform.position, Named("CameraFocus").transform.position);
		// The minimap starts at y 90, then copies the truck's heading: a truck turned to 45 shows
		// 45 after 0.1 s.
		Assert.Equal(90, Named("Minimap").transform.eulerAngles.y);
		Named("Truck0").transform.eulerAngles = new Vector3(0, 45, 0);
		Play("wait 0.1");
		Assert.Equal(45, Named("Minimap").transform.eulerAngles.y);
	}

	[Fact]
	public void ContactsCountCollisionsLoseDogsAndEndTheLevel() {
		PlayLevel(1);
		Play("UI TapToContinue", "hit Truck0 AICar");
		// countCollision is a static counter on truckCollision; hitting an AI car adds one and
		// plays a crash sound.
		Assert.Equal(1, truckCollision.countCollision);
		Assert.Contains(Host.objects, o => o.GetComponent<AudioSource>()?.playing.name == "crash");
		// Hitting a dog neither counts as a collision nor fails the level by itself.
		Play("hit Truck0 Dog1");
		Assert.Equal(1, truckCollision.countCollision);
		Assert.False(Shown("FailedDialog"));
		// A dog reaching the ground enters the death state, enables its NavMeshAgent and fails the
		// level.
		Play("hit Dog1 Ground");
		Assert.Equal(new HashID().death, Named("Dog1").GetComponent<Animator>().state);
		Assert.True(Named("Dog1").GetComponent<NavMeshAgent>().enabled);
		Assert.True(Shown("FailedDialog"));
		// Entering the sea fails the level; after trying again, entering the checkpoint completes
		// it and hides the checkpoint.
		Play("UI btnTryAgain", "UI TapToContinue", "enter Truck0 Sea");
		Assert.True(Shown("FailedDialog"));
		Play("UI btnTryAgain", "UI TapToContinue", "enter Truck0 Checkpoint");
		Assert.True(Shown("CompletedDialog"));
		Assert.False(Shown("Checkpoint"));
	}

	[Fact]
	public void ResultsPayTheHighestLevelOnceAndLeadOn() {
		PlayLevel(1);
		Play("UI TapToContinue", "enter Truck0 Sea");
		// The failed text is "Failed! \n" followed by the level's mission text.
		Assert.Equal("Failed! \n" + Data.MissionInfor[1], Text("FailedText"));
		Play("UI btnExit");
		Assert.Equal(2, Application.loadedLevel);
		// Five seconds pass between the collision and the checkpoint, reported below as "5 s".
		Play("Level1 CurrentLevel", "UI clickRace", "wait 1.6", "UI TapToContinue", "hit Truck0 AICar", "wait 5", "enter Truck0 Checkpoint");
		Assert.Equal("1", Text("CollisionText"));
		Assert.Equal("10000", Text("MoneyText"));
		Assert.Equal("5 s", Text("TimeText"));
		// The first completion pays the level's 10000 and raises the level pref to 2.
		Assert.Equal(10000, PlayerPrefs.GetFloat(Data.tag_money));
		Assert.Equal(2, PlayerPrefs.GetInt(Data.tag_level));
		// Completing level 1 again, now below the highest level, pays 0 and leaves money and level
		// as they were.
		Play("UI btnTryAgain", "UI TapToContinue", "enter Truck0 Checkpoint");
		Assert.Equal("0", Text("MoneyText"));
		Assert.Equal(10000, PlayerPrefs.GetFloat(Data.tag_money));
		Assert.Equal(2, PlayerPrefs.GetInt(Data.tag_level));
		Play("UI btnOKdialogCompleted");
		Assert.Equal(2, Application.loadedLevel);
		Play("Level1 CurrentLevel", "UI clickRace", "wait 1.6");
		// btnExitGame in the game scene requests exactly one more ad and returns to the menu.
		int ads = Count("ad requested");
		Play("UI btnExitGame");
		Assert.Equal(ads + 1, Count("ad requested"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PauseStopsTimeAndSoundUntilResumed() {
		PlayLevel(1);
		Play("UI TapToContinue", "UI Throttle", "wait 1", "UI btnPause");
		// Pause sets timeScale and volume to 0 and shows the resume sprite; two seconds then leave
		// the timer and truck unchanged.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("resume", Sprite("PauseButton"));
		Assert.Equal(0, AudioListener.volume);
		string timer = Text("Timer");
		Vector3 truck = Named("Truck0").transform.position;
		Play("wait 2");
		Assert.Equal(timer, Text("Timer"));
		Assert.Equal(truck, Named("Truck0").transform.position);
		Play("UI btnPause");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("pause", Sprite("PauseButton"));
		Assert.Equal(1, AudioListener.volume);
		// Resuming restores both, and the truck has moved even though no wait line came after the
		// resume.
		Assert.NotEqual(truck, Named("Truck0").transform.position);
		// Trying again from a paused game puts timeScale back to 1.
		Play("UI btnPause", "UI btnTryAgain");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TutorialStepsThroughTheControlsAndExits() {
		Play("UI clickHowToPlay");
		Assert.Equal(5, Application.loadedLevel);
		// Scene 5 opens with the tutorial dialog on the throttle step.
		Assert.True(Shown("TutorialDialog") && Shown("ThrottleButton"));
		Assert.StartsWith("Throttle:", Text("TutorialText"));
		Play("Tutorial NextClick");
		Assert.StartsWith("Brake:", Text("TutorialText"));
		Assert.True(Shown("BrakeButton") && !Shown("ThrottleButton"));
		Play("Tutorial NextClick");
		Assert.StartsWith("GearBox:", Text("TutorialText"));
		Assert.True(Shown("GearButton") && !Shown("BrakeButton"));
		// Steering Wheel comes two clicks after GearBox, so one step lies between them; on that
		// last step Finish replaces Next.
		Play("Tutorial NextClick", "Tutorial NextClick");
		Assert.StartsWith("Steering Wheel:", Text("TutorialText"));
		Assert.True(Shown("Steering") && !Shown("GearButton") && Shown("Finish") && !Shown("Next"));
		// FinishClick hides both the dialog and the steering wheel.
		Play("Tutorial FinishClick");
		Assert.False(Shown("TutorialDialog") || Shown("Steering"));
		Play("Tutorial btnExit");
		Assert.Equal(0, Application.loadedLevel);
		// The back button's exit, where no ad component is
		Play("UI clickHowToPlay", "UI btnExitGame");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void GameControllerSpawnsTheTruckThatTheControlsDriveAndTheCameraFollows() {
		Play("UI clickHowToPlay");
		// The tutorial scene spawns a TruckPrefab clone tagged Player at the Start marker, with
		// the status Ready.
		GameObject truck = GameObject.FindGameObjectWithTag("Player");
		Assert.Equal("TruckPrefab(Clone)", truck.name);
		Assert.Equal(Named("Start").transform.position, truck.transform.position);
		Assert.Equal(GameController.GameStatus.Ready, Named("GameController").GetComponent<GameController>().GetGameStatus());
		Play("UI Throttle", "wait 1");
		float ahead = truck.transform.position.z;
		// This truck drives along z, unlike the level trucks, which move along x.
		Assert.True(ahead > 10);
		// The camera sits exactly on the truck's "focus" child.
		Assert.Equal(truck.transform.FindChild("focus").position, Named("Camera").transform.position);
		// Three seconds in reverse bring z back below where it was.
		Play("GearBox ChangeGear", "wait 3");
		Assert.True(truck.transform.position.z < ahead);
	}

	[Fact]
	public void ACompletedLevelIsNotFailedAfterwards() {
		PlayLevel(1);
		// Entering the sea after the checkpoint does not fail a completed level.
		Play("UI TapToContinue", "enter Truck0 Checkpoint", "enter Truck0 Sea", "wait 0.1");
		Assert.True(Shown("CompletedDialog"));
		Assert.False(Shown("FailedDialog"));
	}

	[Fact]
	public void PurchasesSurviveAnotherVisitToTheGarage() {
		PlayerPrefs.SetFloat(Data.tag_money, 50000);
		// Buying Car1 with exactly 50000 leaves 0, and leaving and re-entering the garage keeps
		// Lock1 at 1.
		Play("UI clickMyTruck", "UI btnNextCar", "UI btnBuy", "UI btnYes", "UI btnBack", "UI clickMyTruck");
		Assert.Equal(1, PlayerPrefs.GetInt("Lock1"));
		Assert.Equal(0, PlayerPrefs.GetFloat(Data.tag_money));
	}

	[Fact]
	public void PauseLeavesMutedSoundMuted() {
		Play("UI clickSound");
		PlayLevel(1);
		// Pausing and resuming with sound off keeps the volume at 0 rather than setting it to 1.
		Play("UI btnPause", "UI btnPause");
		Assert.Equal(0, AudioListener.volume);
	}
}
