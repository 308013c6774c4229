using System.Collections.Generic;
/// <summary>
/// Static tables of truck stats, prices, level timers, PlayerPrefs keys and mission texts, built
/// once on first access.
/// </summary>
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
	/// These strings are PlayerPrefs keys; renaming one loses the value already saved under the old
	/// key.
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
	/// Entry 0 is the locked text, so mission text n sits at index n, unlike mTimeList where level
	/// n is at n-1.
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

	public static List<float> mMaxValue;

	public static List<float> mPerWeight;
	public static List<float> mPerAcceleration;
	public static List<float> mPerSpeed;
	public static List<float> mPerHandling;
	public static List<float> mPerBraking;

	public static float plus=0.25f;

	/// <summary>
	/// Lists with five entries are indexed by truck, the timer list by level minus one.
	/// </summary>
	static Data(){
		//price list
		List<float>mList1=new List<float>();
		// The first truck costs 0, so it is owned from the start.
		mList1.Add (0);
		mList1.Add (50000);
		mList1.Add (80000);
		mList1.Add (150000);
		mList1.Add (200000);
		mPriceList = mList1;
		//speed list
		List<float>mList2=new List<float>();
		mList2.Add (100);
		mList2.Add (200);
		mList2.Add (300);
		mList2.Add (400);
		mList2.Add (500);
		mSpeedList=mList2;
		//handling list
		List<float>mList3=new List<float>();
		mList3.Add (10);
		mList3.Add (30);
		mList3.Add (50);
		mList3.Add (60);
		mList3.Add (70);
		mHandlingList=mList3;
		//braking list
		List<float>mList4=new List<float>();
		mList4.Add (10);
		mList4.Add (20);
		mList4.Add (40);
		mList4.Add (60);
		mList4.Add (80);
		mBrakingList=mList4;
		List<float>mList5=new List<float>();
		mList5.Add (300);
		mList5.Add (400);
		mList5.Add (600);
		mList5.Add (800);
		mList5.Add (1000);
		mSpeedListLimit=mList5;
		List<float>mList6=new List<float>();
		mList6.Add (30);
		mList6.Add (50);
		mList6.Add (70);
		mList6.Add (80);
		mList6.Add (90);
		mHandlingListLimit=mList6;
		List<float>mList7=new List<float>();
		mList7.Add (30);
		mList7.Add (40);
		mList7.Add (60);
		mList7.Add (80);
		mList7.Add (100);
		mBrakingListLimit=mList7;
		// Seconds per level: level 1 is 120, level 2 is 80, level 10 is 300; the level setup reads
		// these ten entries.
		List<int> mList8=new List<int>();
		mList8.Add(120);
		mList8.Add(80);
		mList8.Add(60);
		mList8.Add(60);
		mList8.Add(180);
		mList8.Add(300);
		mList8.Add(240);
		mList8.Add(240);
		mList8.Add(240);
		mList8.Add(300);
		mTimeList=mList8;
		// Only three entries, unlike the five-entry truck tables.
		List<float>mList9=new List<float>();
		mList9.Add(1000);
		mList9.Add(90);
		mList9.Add(100);
		mMaxValue = mList9;
	
		// The per-stat lists have four entries each, one fewer than the price and stat lists.
		List<float> mList10=new List<float>();
		mList10.Add(0.75f);
		mList10.Add(0.5f);
		mList10.Add(0.5f);
		mList10.Add(0.4f);
		mPerWeight=mList10;

		List<float> mList11=new List<float>();
		mList11.Add(0.4f);
		mList11.Add(0.45f);
		mList11.Add(0.65f);
		mList11.Add(0.7f);
		mPerAcceleration=mList11;

		List<float> mList12=new List<float>();
		mList12.Add(0.4f);
		mList12.Add(0.5f);
		mList12.Add(0.6f);
		mList12.Add(0.9f);
		mPerSpeed =mList12;

		List<float> mList13=new List<float>();
		mList13.Add(0.45f);
		mList13.Add(0.5f);
		mList13.Add(0.7f);
		mList13.Add(0.7f);
		mPerHandling =mList13;

		List<float> mList14=new List<float>();
		mList14.Add(0.43f);
		mList14.Add(0.5f);
		mList14.Add(0.8f);
		mList14.Add(0.8f);
		mPerBraking=mList14;
	}
}
