/*
 * Sets up a mission scene from values saved in PlayerPrefs. Awake reads the chosen car and level
 * and shows that car. It then runs that level's setup, which moves the checkpoint and the car,
 * starts the timer through UIManager and turns on the level's dogs. Levels 1 to 10 each have their
 * own method, differing mainly in the array index used and in how many cargo objects are enabled.
 * Any other level value, such as the 0 or -1 that Level can store, leaves the scene alone apart
 * from the car.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public Transform checkpoint;
	public GameObject[]cargo;
	public GameObject getdog;
	public GameObject[] carArr;
	public Transform[] start_position;
	public Transform[] end_position;
	private int currentLV;
	private int selectedCar;
	public UIManager mUIManager;
	void Awake () {
		currentLV = PlayerPrefs.GetInt (Data.tag_currentLevel);
		selectedCar = PlayerPrefs.GetInt (Data.tag_selectedCar);
		// Both steps run in Awake, so the car is placed and the timer set before any Start method
		// in the scene runs.
		EnableCar ();
		EnableCargo ();
	}
	// Use this for initialization
	void Start () {
		// Only in scenes with a build index above 3, an active object tagged loading is hidden
		// once this scene has set itself up; if none is found, nothing happens.
		if (Application.loadedLevel > 3 && GameObject.FindWithTag ("loading") && GameObject.FindWithTag ("loading").activeSelf) {
			GameObject.FindWithTag ("loading").SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Activates the car at index selectedCar for values 0 to 3 and nothing for any other value,
	/// while the level methods still index carArr with selectedCar, so carArr must hold that index.
	/// </summary>
	private void EnableCar(){
		switch(selectedCar)
		{
		case 0:
			carArr[0].SetActive(true);
			break;
		case 1:
			carArr[1].SetActive(true);
			break;
		case 2:
			carArr[2].SetActive(true);
			break;
		case 3:
			carArr[3].SetActive(true);
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Reads the level from PlayerPrefs again; values outside 1 to 10 fall to default and set up no
	/// level.
	/// </summary>
	private void EnableCargo(){
		switch(PlayerPrefs.GetInt(Data.tag_currentLevel))
		{
		case 1:
			Lv1_Process ();
			break;
		case 2:
			Lv2_Process ();
			break;
		case 3:
			Lv3_Process ();
			break;
		case 4:
			Lv4_Process ();
			break;
		case 5:
			Lv5_Process ();
			break;
		case 6:
			Lv6_Process ();
			break;
		case 7:
			Lv7_Process ();
			break;
		case 8:
			Lv8_Process ();
			break;
		case 9:
			Lv9_Process ();
			break;
		case 10:
			Lv10_Process ();
			break;
		default:
			break;
		}
	}
	//Mission_Lv1: I need to carry 3 dogs in 120s
	private void Lv1_Process(){
		// Level 1 uses index 0 of end_position, start_position and Data.mTimeList, so its timer
		// gets 120; unlike the other levels, it does not call SetActive on getdog.
		checkpoint.position = end_position [0].position;
		mUIManager.setMTimeCount (Data.mTimeList [0]);
		// getdog is parented to the car before the car moves, so getdog and its children travel to
		// the start point with the car.
		getdog.transform.parent = carArr [selectedCar].transform;
		carArr [selectedCar].transform.position = start_position [0].position;
		carArr[selectedCar].transform.rotation= start_position[0].rotation; 
		// DetachChildren then frees getdog's children at their new world positions, so they no
		// longer follow getdog or the car, while getdog itself stays parented to the car.
		getdog.transform.DetachChildren();
		// Turns on the first three cargo objects; cargo must hold at least as many entries as the
		// level enables.
		for (int i = 0; i < 3; i++) {
			cargo [i].SetActive (true);
		}
	}
	//Mission_Lv2: I need to carry 5 dogs in 80s
	private void Lv2_Process(){
		checkpoint.position = end_position [1].position;
		mUIManager.setMTimeCount (Data.mTimeList [1]);
		getdog.transform.parent = carArr [selectedCar].transform;
		carArr [selectedCar].transform.position = start_position [1].position;
		carArr[selectedCar].transform.rotation= start_position[1].rotation; 
		getdog.transform.DetachChildren();
		getdog.SetActive (true);
		for (int i = 0; i < 5; i++) {
			cargo [i].SetActive (true);
		}
	}
	//Mission_Lv3: I need to carry 3 dogs in 60s
	private void Lv3_Process(){
		checkpoint.position = end_position [2].position;
		mUIManager.setMTimeCount (Data.mTimeList [2]);
		getdog.transform.parent = carArr [selectedCar].transform;
		carArr [selectedCar].transform.position = start_position [2].position;
		carArr[selectedCar].transform.rotation= start_position[2].rotation;
		getdog.transform.DetachChildren();
		getdog.SetActive (true);
		for (int i = 0; i < 3; i++) {
			cargo [i].SetActive (true);
		}
	}
	//Mission_Lv4: I need to carry 5 dogs in 60s
	private void Lv4_Process(){
		checkpoint.position = end_position [3].position;
		mUIManager.setMTimeCount (Data.mTimeList [3]);
		getdog.transform.parent = carArr [selectedCar].transform;
		carArr [selectedCar].transform.position = start_position [3].position;
		carArr[selectedCar].transform.rotation= start_position[3].rotation;
		getdog.transform.DetachChildren();
		getdog.SetActive (true);
		for (int i = 0; i < 5; i++) {
			cargo [i].SetActive (true);
		}
	}
	//Mission_Lv5: I need to carry 2 dogs in 180s
	private void Lv5_Process(){
		checkpoint.position = end_position [4].position;
		mUIManager.setMTimeCount (Data.mTimeList [4]);
		getdog.transform.parent = carArr [selectedCar].transform;
		carArr [selectedCar].transform.position = start_position [4].position;
		carArr[selectedCar].transform.rotation= start_position[4].rotation;
		getdog.transform.DetachChildren();
		getdog.SetActive (true);
		for (int i = 0; i < 2; i++) {
			cargo [i].SetActive (true);
		}
	}
	//Mission_Lv6: I need to carry 5 dogs in 300s
	private void Lv6_Process(){
		checkpoint.position = end_position [5].position;
		mUIManager.setMTimeCount (Data.mTimeList [5]);

		getdog.transform.parent = carArr [selectedCar].transform;
		carArr [selectedCar].transform.position = start_position [5].position;
		carArr[selectedCar].transform.rotation= start_position[5].rotation;
		getdog.transform.DetachChildren();
		getdog.SetActive (true);
		for (int i = 0; i < 5; i++) {
			cargo [i].SetActive (true);
		}
	}
	//Mission_Lv7: I need to carry 5 dogs in 240s
	private void Lv7_Process(){
		checkpoint.position = end_position [6].position;
		mUIManager.setMTimeCount (Data.mTimeList [6]);
		getdog.transform.parent = carArr [selectedCar].transform;
		carArr [selectedCar].transform.position = start_position [6].position;
		carArr[selectedCar].transform.rotation= start_position[6].rotation;
		getdog.transform.DetachChildren();
		getdog.SetActive (true);
		for (int i = 0; i < 5; i++) {
			cargo [i].SetActive (true);
		}
	}
	//Mission_Lv8: I need to carry 7 dogs in 240s
	private void Lv8_Process(){
		checkpoint.position = end_position [7].position;
		mUIManager.setMTimeCount (Data.mTimeList [7]);
		getdog.transform.parent = carArr [selectedCar].transform;
		carArr [selectedCar].transform.position = start_position [7].position;
		carArr[selectedCar].transform.rotation= start_position[7].rotation;
		getdog.transform.DetachChildren();
		getdog.SetActive (true);
		// Level 8 enables the most cargo objects, so cargo needs at least seven entries.
		for (int i = 0; i < 7; i++) {
			cargo [i].SetActive (true);
		}
	}
	//Mission_Lv9: I need to carry 5 dogs in 240s
	private void Lv9_Process(){
		checkpoint.position = end_position [8].position;
		mUIManager.setMTimeCount (Data.mTimeList [8]);
		getdog.transform.parent = carArr [selectedCar].transform;
		carArr [selectedCar].transform.position = start_position [8].position;
		carArr[selectedCar].transform.rotation= start_position[8].rotation;
		getdog.transform.DetachChildren();
		getdog.SetActive (true);
		for (int i = 0; i < 5; i++) {
			cargo [i].SetActive (true);
		}
	}
	//Mission_Lv10: I need to carry 5 dogs in 300s
	private void Lv10_Process(){
		// Level 10 is the last case and needs ten entries each in end_position, start_position and
		// Data.mTimeList.
		checkpoint.position = end_position [9].position;
		mUIManager.setMTimeCount (Data.mTimeList [9]);
		getdog.transform.parent = carArr [selectedCar].transform;
		carArr [selectedCar].transform.position = start_position [9].position;
		carArr[selectedCar].transform.rotation= start_position[9].rotation; 
		getdog.transform.DetachChildren();
		getdog.SetActive (true);
		for (int i = 0; i < 5; i++) {
			cargo [i].SetActive (true);
		}
	}
}
