/*
 * One level button: it hides its lock once the saved level reaches its own number, and when
 * pressed it stores its level and money, or 0 and 0 while still locked.
 */
using UnityEngine;

public class Level : MonoBehaviour {
	[SerializeField]private int mission;
	[SerializeField]private int level;
	[SerializeField]private float money;
	[SerializeField]private int star;
	[SerializeField]private GameObject lockObj;

	void Awake(){
		if (!PlayerPrefs.HasKey (Data.tag_level)) {
			PlayerPrefs.SetInt (Data.tag_level,1);
		}
		// Every Awake resets the chosen level to -1, a value GameManager's level switch ignores.
		PlayerPrefs.SetInt (Data.tag_currentLevel,-1);
	}
	// Update is called once per frame
	void Update () {
		if (level <= PlayerPrefs.GetInt (Data.tag_level)) {
			lockObj.SetActive(false);
		}
	}
	public void CurrentLevel(){
		if (level > PlayerPrefs.GetInt (Data.tag_level)) {
			PlayerPrefs.SetInt(Data.tag_currentLevel,0);
			PlayerPrefs.SetFloat(Data.tag_levelMoney,0);
		}else{
			PlayerPrefs.SetInt(Data.tag_currentLevel,level);
			PlayerPrefs.SetFloat(Data.tag_levelMoney,money);
		}
	}
}
