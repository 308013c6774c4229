// Stand-in for the ad network's component (not rebuilt): logs the request and shows no ad.
using UnityEngine;

public class AdsMode : MonoBehaviour {
	public void ShowADS() {
		Debug.Log("ad requested");
	}
}
