/*
 * Each collision plays the clip quietly from its own new object at the main camera, and
 * DestroyAfterSecond removes that object after one second.
 */
using UnityEngine;

public class NPCCollision : MonoBehaviour {
	[SerializeField]
	private AudioClip m_AudioCollision;

	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}

	void OnCollisionEnter(Collision col){
		GameObject mObject = new GameObject();
		AudioSource mSource = mObject.AddComponent<AudioSource>();
		mSource.clip = m_AudioCollision;
		mObject.transform.position = Camera.main.transform.position;
		mSource.volume = 0.05f;
		mSource.Play();
		mObject.AddComponent<DestroyAfterSecond>();
	}
}
