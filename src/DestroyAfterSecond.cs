using UnityEngine;

public class DestroyAfterSecond : MonoBehaviour {

	/// <summary>
	/// Seconds until this object is destroyed, counted from Start.
	/// </summary>
	private float destroyAfter = 1;
	// Use this for initialization
	void Start () {
		Destroy(gameObject,destroyAfter);
	}
}
