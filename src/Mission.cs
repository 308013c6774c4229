/*
 * Holds the display text for level selection: mode names and mode descriptions as parallel arrays,
 * plus AI levels and two prompt strings.
 */
using UnityEngine;

public class Mission {
	/// <summary>
	/// Five descriptions, one for each name in nameMode at the same index, so adding a mode means
	/// adding to both arrays.
	/// </summary>
	public string[] mision = {"In this mode you will start endless drive on straight highway, Challenge is to cover max distance and earning points to unlock other upgrades & vehicles. During drive if car hits another vehicle on the road then mission failed",
		"In this mode you have to cover given distance in given time, for example in 4 min time you have to cover 40 km drive.",
		"In this mode you will start endless drive on straight highway and AI traffic will be increased.",
		"In this mode user will start endless drive on straight highway , gold coins will be placed on road. You have to catch these gold coins which will reward them extra points & money.",
		"You have to maintain speed above 50KM and will do endless driving on the road. If you reduced speed less than 50KM game will over and level will fail. "};

	public string[] nameMode = {"Endless Race",
		"Time Trail",
		"Extreme Traffic Rush",
		"Hit Or Miss",
		"Turbo Charge"};
	
	public int[] AILevel = {1, 2, 3};

	public string defaultString = "SELECT YOUR LEVEL !!!\nNOTE : TAP THE IMAGE TO VIEW MISSION'S DETAIL";
	public string selectAgain = "THIS IS LOCKED LEVEL";

}
