using UnityEngine;

/// <summary>
/// Keeps a single looping music object across menu scenes and plays click sounds.
/// </summary>
public class EventSound : MonoBehaviour {

	[SerializeField]private AudioClip bgSound;
	[SerializeField]private AudioClip click;
	// Use this for initialization
	void Awake () {
		// Scene index 4 and above is gameplay, where the menu music is destroyed; below that it is
		// created only once.
		if (Application.loadedLevel >= 4) {
			//Audio thì nó luôn bật nên tìm thấy destroy
			if(GameObject.Find("bgSound"))
				Destroy(GameObject.Find("bgSound"));
		} else if (!GameObject.Find ("bgSound") && bgSound!=null) {
			GameObject bgSoundObject=new GameObject("bgSound");
			DontDestroyOnLoad(bgSoundObject);
			bgSoundObject.AddComponent<AudioSource>().clip=bgSound;
			bgSoundObject.GetComponent<AudioSource>().Play();
			bgSoundObject.GetComponent<AudioSource>().loop=true;
		}
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ButtonClick(){
		// Each click makes a new object so the sound outlives the button scene; the added
		// component is expected to remove it.
		AudioSource clickSource = new GameObject ().AddComponent<AudioSource>();
		clickSource.gameObject.AddComponent<DestroyAfterSecond> ();
		if (click != null) {
			clickSource.PlayOneShot (click);
		}
		DontDestroyOnLoad (clickSource);
	}
}
