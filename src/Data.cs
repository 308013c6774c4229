/*
 * Holds the game's fixed tables and PlayerPrefs key names as static members, all filled once by
 * the static constructor before any of them is first read. The first seven float lists have five
 * entries each, the per-stat lists near the end have four, and the time list has ten, one per
 * level. The tag strings are the keys GameManager and Level use to pass the chosen level, car and
 * reward between scenes. Every member is public and not readonly, so any code can change these
 * shared values at run time.
 */
using System.Collections.Generic;
public class Data {
	public static List<float> mPriceList;
	public static List<float> mSpeedList ;
	public static List<float> mHandlingList ;
	public static List<float> mBrakingList ;
	public  static List<float> mSpeedListLimit ;
	public static List<float> mHandlingListLimit ;
	public static List<float> mBrakingListLimit ;
	public static List<int> mTimeList ;


	/// <summary>
	/// PlayerPrefs keys: GameManager reads currentlevel and Selectedcar, while Level writes
	/// currentlevel and levelMoney and compares its own number against level to decide whether it
	/// is locked.
	/// </summary>
	public static string tag_currentLevel="currentlevel";
	public static string tag_level="level";
	public static string tag_levelMoney="levelMoney";
	public static string tag_money="Money";
	public static string tag_car="Car";
	public static string tag_lock="Lock";
	public static string tag_selectedCar="Selectedcar";
	public static string tag_sound="Sound";

	/// <summary>
	/// Entry 0 is the locked-level text and entries 1 to 10 follow, one for each level number that
	/// GameManager's EnableCargo handles.
	/// </summary>
	public static string[] MissionInfor ={
		"Locked level!",
		"Peter's farm outside of town is in demand of raising more 3 dogs. You need to drive truck and deliver dogs to his farm in a certain time. If one of them is dropped from the truck, your mission will be failed.",
		"Mary’s farm need more 5 dogs to protect her cattle, you need to drive truck and delivery dogs to the farm in the certain time. If one of them is dropped from the truck, your mission will be failed.",
		"Peter’s farm has 3 ill dogs, you need to carry them to the veterinary department to take care in the certain time, be carefully because those dogs will be died if the truck has much collision.",
		"There are dog epidemics on the Peter’s farm, to be safe, you have to drive and take 5 dogs on Mary’s farm to the veterinary facility for immunization, prevention from epidemics. In the certain time, you must drive carefully and keep quantity of dogs, if not your mission will be failed.",
		"2 dogs on Peter’s farm are in reproductive period, they need to be care, so you are required to move them to the center. In the certain time, you must drive carefully and keep quantity of dogs, if one of them is dropped from the truck, your mission will be failed.",
		"Drive and take 5 dogs on Peter’s farm to the center and help Peter to teach them. In the certain time, you must drive carefully and keep quantity of dogs, if one of them is dropped from the truck, your mission will be failed.",
		"It is too hot, Mr. Peter wants to take a bath for dogs. Drive and take them to reservoir on the other side of the hill. In the certain time, you must drive carefully and keep quantity of dogs, if one of them is dropped from the truck, your mission will be failed.",
		"Mary wants to bring 7 dogs to hunt, but it is so far, so please drive and take them to hunting area. In the certain time, you must drive carefully and keep quantity of dogs, if one of them is dropped from the truck, your mission will be failed.",
		"The farm has 5 old dogs, Mr. Peter doesn’t want to keep them, you need to bring them back on animal protection center. In the certain time, you must drive carefully and keep quantity of dogs, if one of them is dropped from the truck, your mission will be failed.",
		"After removal of old dogs, Peter’s farm need to buy some new ones, drive and deliver 5 new dogs to his farm in the certain time. If one of them is dropped, your mission will be failed.",
	};

	/// <summary>
	/// Filled with three values, while the per-stat lists below get four each.
	/// </summary>
	public static List<float> mMaxValue;

	public static List<float> mPerWeight;
	public static List<float> mPerAcceleration;
	public static List<float> mPerSpeed;
	public static List<float> mPerHandling;
	public static List<float> mPerBraking;

	public static float plus=0.25f;

	/// <summary>
	/// Runs once, before the first access to any static member of Data, so every list is ready by
	/// the time GameManager or Level reads it.
	/// </summary>
	static Data(){
		//price list
		List<float>mList1=new List<float>();
		// Five prices in rising order, with position 0 costing 0.
		mList1.Add (0);
		mList1.Add (50000);
		mList1.Add (80000);
		mList1.Add (150000);
		mList1.Add (200000);
		mPriceList = mList1;
		//speed list
		mSpeedList=new List<float>();
		mSpeedList.Add (100);
		mSpeedList.Add (200);
		mSpeedList.Add (300);
		mSpeedList.Add (400);
		mSpeedList.Add (500);
		//handling list
		mHandlingList=new List<float>();
		mHandlingList.Add (10);
		mHandlingList.Add (30);
		mHandlingList.Add (50);
		mHandlingList.Add (60);
		mHandlingList.Add (70);
		//braking list
		mBrakingList=new List<float>();
		mBrakingList.Add (10);
		mBrakingList.Add (20);
		mBrakingList.Add (40);
		mBrakingList.Add (60);
		mBrakingList.Add (80);
		// Each limit list has five entries and is larger than its base list at every position, for
		// example speed 100 against 300 at position 0 and 500 against 1000 at position 4.
		mSpeedListLimit=new List<float>();
		mSpeedListLimit.Add (300);
		mSpeedListLimit.Add (400);
		mSpeedListLimit.Add (600);
		mSpeedListLimit.Add (800);
		mSpeedListLimit.Add (1000);
		mHandlingListLimit=new List<float>();
		mHandlingListLimit.Add (30);
		mHandlingListLimit.Add (50);
		mHandlingListLimit.Add (70);
		mHandlingListLimit.Add (80);
		mHandlingListLimit.Add (90);
		mBrakingListLimit=new List<float>();
		mBrakingListLimit.Add (30);
		mBrakingListLimit.Add (40);
		mBrakingListLimit.Add (60);
		mBrakingListLimit.Add (80);
		mBrakingListLimit.Add (100);
		// Ten time limits; GameManager's method for level N reads index N - 1 and passes it to
		// UIManager.setMTimeCount, so level 1 gets 120 and level 10 gets 300.
		mTimeList=new List<int>();
		mTimeList.Add(120);
		mTimeList.Add(80);
		mTimeList.Add(60);
		mTimeList.Add(60);
		mTimeList.Add(180);
		mTimeList.Add(300);
		mTimeList.Add(240);
		mTimeList.Add(240);
		mTimeList.Add(240);
		mTimeList.Add(300);
		mMaxValue=new List<float>();
		mMaxValue.Add(1000);
		mMaxValue.Add(90);
		mMaxValue.Add(100);
	
		// These lists hold four entries, so an index of 4, valid for the five-entry lists above,
		// would throw here.
		mPerWeight=new List<float>();
		mPerWeight.Add(0.75f);
		mPerWeight.Add(0.5f);
		mPerWeight.Add(0.5f);
		mPerWeight.Add(0.4f);

		mPerAcceleration=new List<float>();
		mPerAcceleration.Add(0.4f);
		mPerAcceleration.Add(0.45f);
		mPerAcceleration.Add(0.65f);
		mPerAcceleration.Add(0.7f);

		mPerSpeed=new List<float>();
		mPerSpeed.Add(0.4f);
		mPerSpeed.Add(0.5f);
		mPerSpeed.Add(0.6f);
		mPerSpeed.Add(0.9f);

		mPerHandling=new List<float>();
		mPerHandling.Add(0.45f);
		mPerHandling.Add(0.5f);
		mPerHandling.Add(0.7f);
		mPerHandling.Add(0.7f);

		mPerBraking=new List<float>();
		mPerBraking.Add(0.43f);
		mPerBraking.Add(0.5f);
		mPerBraking.Add(0.8f);
		mPerBraking.Add(0.8f);
	}
}
