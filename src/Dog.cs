using UnityEngine;

public class Dog : MonoBehaviour {
	Animator animator;
	HashID hashID;

	[SerializeField]
	private UIManager _UIManager;


	// Use this for initialization
	void Awake () {
		// Static, so each Dog's Awake resets the shared count.
		lostDog = 0;

		hashID = new HashID ();
		animator = GetComponent<Animator> ();
		animator.SetFloat (hashID.stateID, 0f);
		
	}
	void OnCollisionEnter(Collision col){
		// Only "plan" hits count: the first adds to lostDog (the agent is still off until then),
		// and each plays death and fails the level.
		if (col.gameObject.tag.Equals("plan")){
			if (!gameObject.GetComponent<NavMeshAgent>().enabled) lostDog +=1;
			gameObject.GetComponent<BoxCollider>().isTrigger = false;

			if (col.gameObject.tag.Equals("dog"))
			{
				gameObject.GetComponent<BoxCollider>().isTrigger = true;
			}

			gameObject.GetComponent<NavMeshAgent>().enabled = true;
			animator.CrossFade(hashID.death, 1f);

			gameObject.GetComponent<Rigidbody>().freezeRotation = true;
			_UIManager.isFailed = true;
		}
	}

	public static int lostDog;
}
