/*
 * Flips a gear value between 1 and -1 on each ChangeGear call, shows sprite 0 or 1 to match, and
 * hands the value to the CarUserControl on the object tagged Player.
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;
using UnityEngine.UI;

public class Gear : MonoBehaviour {

	[SerializeField]private Sprite[]gearSprite;
	[SerializeField]private CarUserControl carUserControl;
	[SerializeField]private Image m_GearBox;

	private int currentGear=1;

	// Use this for initialization
	void Start () {
		carUserControl=GameObject.FindGameObjectWithTag ("Player").GetComponent<CarUserControl> ();
	}


	public void ChangeGear(){
		currentGear = currentGear==-1 ? 1 : -1;
		m_GearBox.sprite = gearSprite [currentGear==-1 ? 1 : 0];
		carUserControl.ChangeGear (currentGear);
	}
}
