/*
 * Runs the menu and race UI, branching on the loaded scene index. Scene 0 shows an ad after three
 * seconds, scene 1 seeds shop data and shows car stats, and scenes above 3 bind the player's
 * CarUserControl and open the mission dialog. Money, car ownership, sound and level progress live
 * in PlayerPrefs under Data keys. In scene 4, Update runs the race timer and opens the failed or
 * completed dialog once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityStandardAssets.Vehicles.Car;

public class UIManager : MonoBehaviour
{
	//TextTimer
	public Text M_Time;
	public static int currentCar;
	public GameObject[] carArray;
	public GameObject[] carArray_locked;
	public Text txtMoney;
	public GameObject mCamera;

	//progressBar
	public Image proWeight;
	public Image proAcceleration;
	public Image proSpeed;
	public Image proHandling;
	public Image proBraking;

	public GameObject PriceGroup;

	[SerializeField]
	private CarUserControl carUserControl;
	
	public bool isFailed;
	public bool isCompleted;
	public static bool M_Start;
	private float M_TimeCount;

	// Use this for initialization
	private void Awake()
	{
		Screen.SetResolution(1280, 720, true);
		// Sound is stored as 1 (on) or -1 (off), and clickSound flips the sign, so a first run
		// defaults to on.
		if (!PlayerPrefs.HasKey(Data.tag_sound))
		{
			PlayerPrefs.SetInt(Data.tag_sound, 1);
		}

		AudioProcess();
		// A pause does not outlast its scene: each scene starts running, as isPause does.
		Time.timeScale = 1;

		if (!PlayerPrefs.HasKey(Data.tag_selectedCar))
		{
			PlayerPrefs.SetInt(Data.tag_selectedCar, 0);
			currentCar = 0; 
		}
		else 
		{
			currentCar = PlayerPrefs.GetInt(Data.tag_selectedCar);
		}

		//show mission info in game
		if (Application.loadedLevel > 3 && dialogInforGame && !dialogInforGame.activeSelf)
		{
			// Opens only if the dialog exists and is hidden. The race timer stays stopped until
			// TapToContinue sets M_Start.
			ShowDialogIngame();
		}

		//Create database
		if (Application.loadedLevel == 1) 
		{
			// Runs only in the shop scene, where EnableCar and btnYes read the lock keys it
			// creates.
			CreateDataBase();
		}

		// Reset on each scene load so a new race starts with no result and its result dialog can
		// show again.
		isFailed = false;
		isCompleted = false;
		isShowed = false;
	}

	void Start()
	{

		if (Application.loadedLevel > 3)
		{
			// In race scenes the serialized reference is replaced by the component on the
			// Player-tagged object, which Throttle, Brake and the result dialogs use.
			carUserControl = GameObject.FindGameObjectWithTag("Player").GetComponent<CarUserControl>();
		}

		//count time
		M_Start = false;

		//set informations
		if (Application.loadedLevel == 1) 
		{
			setInformation(0);
		}

		if (Application.loadedLevel == 1)
		{
			EnableCar();
		}
			
		//showAdmod
		if (Application.loadedLevel == 0) 
		{
			StartCoroutine(_ShowAds(3));
		}
	}

	IEnumerator _ShowAds (float time)
	{
		yield return new WaitForSeconds(time);
		if (GetComponent<AdsMode>()) GetComponent<AdsMode>().ShowADS();
	}

	public void setMTimeCount(float mTime)
	{
		M_TimeCount = mTime;
	}

	void Update()
	{
		if (txtMoney) txtMoney.text = "$" + PlayerPrefs.GetFloat(Data.tag_money).ToString();
		if(M_Start && (M_TimeCount > 0) && M_Time)
		{
			if(!isCompleted)
			{
				// The timer holds once the level is completed, so the completed dialog's handle
				// time uses the remaining value.
				M_TimeCount = M_TimeCount - Time.deltaTime;
			}

			// Time runs out at the first frame inside (0.5, 1). For example, 1.02 minus a 0.03 s
			// frame gives 0.99, which is zeroed and fails the level. The zero then stops further
			// countdown through the > 0 check above.
			if (M_TimeCount > 0.5 && M_TimeCount < 1)
			{
				M_TimeCount = 0;
				isFailed = true;
			}

			M_Time.text = M_TimeCount.ToString("f0");
		}

		// Only scene 4 shows result dialogs, and isShowed makes each one appear once even though
		// the flags stay set every frame.
		if (Application.loadedLevel == 4 && !isShowed)
		{
			if(isFailed)
			{
				ShowDialogFailed();
				isShowed = true;
			}

			if(isCompleted)
			{
				ShowDialogCompleted();
				isShowed = true;
			}
		}
	}
	#region main menu extion
	public void TapToContinue()
	{
		M_Start = true;
		dialogInforGame.SetActive(false);
	}
	//car info
	public void btnNextCar()
	{
		// currentCar stays within 0..3. Past the end it is clamped and nothing is redrawn;
		// otherwise the previous model is hidden before the next one is shown.
		currentCar ++;
		if (currentCar > 3)
		{
			currentCar = 3;
		}
		else 
		{
			carArray[currentCar - 1].SetActive(false);
			EnableCar();
		}
	}

	public void btnPreviousCar()
	{
		currentCar --;
		if (currentCar < 0)
		{
			currentCar = 0;
		} 
		else
		{
			carArray[currentCar + 1].SetActive(false);
			EnableCar();
		}
	}

	private void EnableCar()
	{
		carArray[currentCar].SetActive(true);
		// A lock key is Data.tag_lock plus the car index. Value 1 means owned, which hides the
		// lock overlay and the price group.
		if (carArray_locked[currentCar].activeSelf) 
		{
			carArray_locked[currentCar].SetActive(PlayerPrefs.GetInt(Data.tag_lock + currentCar) == 1 ? false : true);
		}
			
		PriceGroup.SetActive(PlayerPrefs.GetInt(Data.tag_lock + currentCar) == 1 ? false : true);
		
		setInformation(currentCar); 
		txtPrice.text = "$" + Data.mPriceList[currentCar].ToString(); 
	}
	
	public void btnBuy()
	{
		dialog.SetActive(true);
	}

	public void btnYes()
	{
		dialog.SetActive(false);
		// For example, 500 money with a price of 300 stores 200, sets this car's lock key to 1,
		// and redraws without the price. Too little money opens the second dialog instead.
		if(PlayerPrefs.GetFloat(Data.tag_money) >= Data.mPriceList[currentCar])
		{
			float a = PlayerPrefs.GetFloat(Data.tag_money) - Data.mPriceList[currentCar];
			txtMoney.text = a.ToString();
			PlayerPrefs.SetFloat(Data.tag_money, a);
			PlayerPrefs.SetInt(Data.tag_lock + currentCar, 1);
			EnableCar();
		}
		else
		{
			dialog_2.SetActive(true);
		}
	}

	public void btnNo()
	{
		dialog.SetActive(false);
	}

	public void btnOk()
	{
		dialog_2.SetActive(false);
	}

	//method back to main menu
	public void btnBack(){
		// Back and play move one scene index down or up, so the build order of scenes defines this
		// navigation.
		Application.LoadLevel(Application.loadedLevel - 1);
	}

	public void btnPlay()
	{
		// Only an owned car can be played. Its index is saved so the next Awake restores it.
		if (PlayerPrefs.GetInt(Data.tag_lock + currentCar) == 1)
		{
			PlayerPrefs.SetInt(Data.tag_selectedCar, currentCar);
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}

	public void setInformation(int currentCar)
	{
		proWeight.fillAmount = Data.mPerWeight[currentCar]; 
		proAcceleration.fillAmount = Data.mPerAcceleration[currentCar];
		proSpeed.fillAmount = Data.mPerSpeed[currentCar];
		proHandling.fillAmount = Data.mPerHandling[currentCar];
		proBraking.fillAmount = Data.mPerBraking[currentCar];
	}
	
	// Check database
	private void CreateDataBase()
	{
		if(!PlayerPrefs.HasKey(Data.tag_money)){
			PlayerPrefs.SetFloat(Data.tag_money,0);
		}
		// Car 0 is always owned. Cars 1 to 3 get a locked entry only if none exists, so earlier
		// purchases survive each visit.
		PlayerPrefs.SetInt(Data.tag_lock + "0", 1);
		for(int i = 1; i<4;i++)
		{
			if(!PlayerPrefs.HasKey(Data.tag_lock + i))
			{
				PlayerPrefs.SetInt(Data.tag_lock + i, 0);
			}
		}
	}
	#endregion

	#region game play
	//Show value 
	public GameObject dialogFailed;
	public Text txtNotify;
	public GameObject dialogCompleted;
	public Text txtCollision;
	public Text txtMoneyReceive;
	public Text txtHandleTime;
	public GameObject dialog;
	public GameObject dialog_2;
	public GameObject mLock;
	public GameObject dialogInforGame;
	public Text txtNotifyIngame;
	public Text txtPrice;

	public void ShowDialogFailed(){
		// A completed level cannot also show failure, and ShowDialogCompleted makes the same check
		// the other way round.
		if(isCompleted)
		{
			return;
		}

		//ads
		StartCoroutine(_ShowAds(0));

		M_Start = false;
		Brake();
		dialogFailed.SetActive(true);
		txtNotify.text = "Failed! \n" + Data.MissionInfor[PlayerPrefs.GetInt(Data.tag_currentLevel)];
	}
	
	public void ShowDialogCompleted()
	{
		if (isFailed) 
		{
			return;
		}

		//ads
		StartCoroutine(_ShowAds(0));

		M_Start = false;
		Brake();
		//calculate money
		if(PlayerPrefs.GetInt(Data.tag_currentLevel) == PlayerPrefs.GetInt(Data.tag_level))
		{
			// Money is paid only when the current level equals the saved max level. Otherwise
			// lvMoney keeps its previous value, which is 0 unless set earlier.
			lvMoney = PlayerPrefs.GetFloat(Data.tag_levelMoney);
		}

		dialogCompleted.SetActive(true);
		txtCollision.text = truckCollision.countCollision.ToString();//get automatic
		txtMoneyReceive.text = lvMoney.ToString();
		// The handle time is the level's time limit minus the time remaining, and mTimeList is
		// indexed from level 1, hence the -1. For example, a limit of 240 with 75 left shows 165
		// s.
		txtHandleTime.text = (Data.mTimeList[PlayerPrefs.GetInt(Data.tag_currentLevel)-1] - M_TimeCount).ToString("f0") + " s";

		if(PlayerPrefs.GetInt(Data.tag_currentLevel) == PlayerPrefs.GetInt(Data.tag_level))
		{
			// Clearing the highest level raises the max level and credits lvMoney. This happens
			// after the texts are filled, so this dialog shows the reward.
			PlayerPrefs.SetInt(Data.tag_level,PlayerPrefs.GetInt(Data.tag_level) + 1);
			//update money
			PlayerPrefs.SetFloat(Data.tag_money,PlayerPrefs.GetFloat(Data.tag_money) + lvMoney);
		}
	}

	public void ShowDialogIngame()
	{
		dialogInforGame.SetActive(true);
		txtNotifyIngame.text = Data.MissionInfor[PlayerPrefs.GetInt(Data.tag_currentLevel)];
	}

	#endregion

	#region game panel method
	//My Truck
	public void clickMyTruck(){
		Application.LoadLevel(1);
	}
	
	//Exit Game
	public void clickExitGame(){
		Application.Quit();
	}
	
	//Play Now
	public void clickPlayNow(){
		Application.LoadLevel(2);
	}
	
	//How to Play
	public void clickHowToPlay(){
		Application.LoadLevel(5);
	}
	
	//Website
	public void clickWebsite(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=TorraBex&hl=en");
	}
	
	//Rate
	public void clickRate(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=TorraBex&hl=en");
	}
	
	//setting sound on-off
	public Sprite[] imgSound;
	public Image btnSound;
	public void clickSound()
	{
		PlayerPrefs.SetInt(Data.tag_sound,-1 * PlayerPrefs.GetInt(Data.tag_sound));
		AudioProcess();
	}

	private void AudioProcess()
	{
		// Nothing changes without a sound button in the scene. While paused (isPause -1), the
		// listener volume is left as btnPause set it.
		if (btnSound) 
		{
			btnSound.sprite = imgSound[PlayerPrefs.GetInt(Data.tag_sound) == 1 ? 0 : 1];
			
			//check if pause is on or move on
			if(isPause == 1)
			{
				AudioListener.volume = PlayerPrefs.GetInt(Data.tag_sound) == 1 ? 1 :0;
			}
		}
	}

	private CarInformation[] carInforArr = new CarInformation[4];
	private int isPause = 1;
	public Sprite[] imgPause;
	public Image mPause;
	public void btnPause()
	{
		// isPause toggles between 1 (running) and -1 (paused) together with timeScale 1 and 0.
		// Volume follows only when sound is on.
		isPause = -isPause;
		Time.timeScale = Time.timeScale == 1 ? 0 : 1;
		mPause.sprite = imgPause[isPause == 1 ? 0 : 1];

		if (PlayerPrefs.GetInt(Data.tag_sound) == 1) 
		{
			AudioListener.volume = isPause == 1 ? 1 : 0;
		}
	}
	#endregion

	#region for in-game scene
	
	//button race start --from dialog event ingame
	public void clickRace(){
		// A race loads only after a level has been chosen, that is, when the stored current level
		// is above 0.
		if (PlayerPrefs.GetInt (Data.tag_currentLevel) > 0) {
			Application.LoadLevel (Application.loadedLevel + 1);
		}
	}

	//button handle special
	public void Throttle()
	{
		carUserControl.Throttle();
	}

	public void Brake()
	{
		carUserControl.Brake();
	}

	public void UnThrottle()
	{
		carUserControl.UnThrottle();
	}
	
	public void UnBrake()
	{
		carUserControl.UnBrake();
	}

	//botton Exit 
	public void btnExit()
	{
		Application.LoadLevel(2);
	}

	//botton Try Again 
	public void btnTryAgain()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	//botton ok --dialog Completed
	public void btnOKdialogCompleted()
	{
		Application.LoadLevel(2);
	}

	//body exit poupup when back button pressed
	public void btnExitGame(){
		if (GetComponent<AdsMode>()) GetComponent<AdsMode>().ShowADS();

		Application.LoadLevel(0);
	}

	private float lvMoney;
	private bool isShowed;

	#endregion
}
