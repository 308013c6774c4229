using UnityEngine;
using UnityEngine.UI;

public class updateMissionInfor : MonoBehaviour {
		//method handle behavior button
		public Text theMission;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// Index 0 holds the text for no chosen level; negative values leave the text unchanged.
		if (PlayerPrefs.GetInt(Data.tag_currentLevel) > 0) {
				theMission.text = Data.MissionInfor [PlayerPrefs.GetInt (Data.tag_currentLevel)];
		}
		else if (PlayerPrefs.GetInt(Data.tag_currentLevel) == 0)
		{
			theMission.text = Data.MissionInfor [0];
		}
	}
}
