/*
 * Shows a timed loading bar and loads scene 4 after 1.5 seconds. The object is kept across the
 * load, so the bar keeps filling at 70 percent per second until it reaches 97, then jumps to 100
 * once no bgSound object exists.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingProcess : MonoBehaviour {

	[SerializeField]private Text percent;
	[SerializeField]private Image process;
	private float M_Percent;
	private int currentLV;
	// Use this for initialization
	void Start () {
		currentLV=PlayerPrefs.GetInt(Data.tag_currentLevel);
		StartCoroutine(Gaming());
		DontDestroyOnLoad(gameObject);
	}
	private IEnumerator Gaming(){
		//thời gian loading
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel(4);
	}
	// Update is called once per frame
	void Update () {
		if (M_Percent < 100) {
			if (M_Percent<97)
			{
				M_Percent+=Time.deltaTime*70f;
				process.fillAmount=M_Percent/100;
			}
			if (GameObject.Find("bgSound")==null)
			{
				M_Percent=100;
				process.fillAmount=M_Percent/100;
			}
			if(M_Percent >= 100 ){
				M_Percent=100;
			}
			percent.text =M_Percent.ToString("f0")+"%";
			return;
		}
	}
}
