/*
 * Keeps four progress values in PlayerPrefs under fixed key names. On Awake, if any key is
 * missing, all four are written with starting values (money 0, max and current level 1, unlocked
 * car "1") and saved. Otherwise the four values are read into the private data record.
 */
using UnityEngine;

public class GameData : MonoBehaviour {

	struct Data
	{
		public float f_Money;
		public int i_MaxLevel;
		public int i_CurrentLevel;
		public string s_UnlockedCar;
	}

	struct DataName
	{
		public string money;
		public string maxlevel;
		public string currentlevel;
		public string unlockedcar;
	}

	private Data data;
	private DataName dataName;

	void Awake () {
		dataName = new DataName();

		dataName.money = "money";
		dataName.maxlevel = "maxlevel";
		dataName.currentlevel = "currentlevel";
		dataName.unlockedcar = "unlockedcar";

		data = new Data();
		// Check returns false as soon as one of the four keys is absent, so Create overwrites a
		// partly saved set in full.
		if (!Check())
		{
			Create();
			Save();
		}
		else
		{
			Load(ref data);
		}
	}

	private void Load(ref Data _data)
	{
		_data.f_Money = PlayerPrefs.GetFloat(dataName.money);
		_data.i_MaxLevel = PlayerPrefs.GetInt(dataName.maxlevel);
		_data.i_CurrentLevel = PlayerPrefs.GetInt(dataName.currentlevel);
		_data.s_UnlockedCar = PlayerPrefs.GetString(dataName.unlockedcar);
	}

	private void Save()
	{
		PlayerPrefs.Save();
	}

	private void Create()
	{
		PlayerPrefs.SetFloat(dataName.money, 0);
		PlayerPrefs.SetInt(dataName.maxlevel, 1);
		PlayerPrefs.SetInt(dataName.currentlevel, 1);
		PlayerPrefs.SetString(dataName.unlockedcar, "1");
	}

	private bool Check()
	{
		if (!PlayerPrefs.HasKey(dataName.money))
		{
			return false;
		}

		if (!PlayerPrefs.HasKey(dataName.maxlevel))
		{
			return false;
		}

		if (!PlayerPrefs.HasKey(dataName.currentlevel))
		{
			return false;
		}

		if(!PlayerPrefs.HasKey(dataName.unlockedcar))
		{
			return false;
		}

		return true;
	}
}
