using UnityEngine;

/// <summary>
/// Static flags, shared by every instance and readable without a reference.
/// </summary>
public class buttonHandle : MonoBehaviour
{
	public GameObject Throttle;
	public GameObject Brake;


	public static bool isClickThrottle;
	public static bool isClickBrake;

	// Update is called once per frame
	void Update ()
	{
		if(isClickThrottle)
		{
		}

		if(isClickBrake)
		{
			
		}
	}
}
