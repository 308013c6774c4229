/*
 * Turns the truck's trigger and physics contacts into game state: "end" and "sea" triggers set the
 * UI manager's completion or failure flags, and each collision with anything not tagged "dog"
 * raises a shared static counter.
 */
using UnityEngine;

public class truckCollision : MonoBehaviour {
    [SerializeField]
    private UIManager _UIManager;
    /// <summary>
    /// Static, so one count is shared by every instance and readable without a reference; Awake
    /// zeroes it when the truck loads.
    /// </summary>
    public static int countCollision;

    void Awake() {
        countCollision = 0;
    }

    // Update is called once per frame
    void Update() {

    }
    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag.Equals("end")) {
            _UIManager.isCompleted = true;
            // Deactivating the end object disables its collider, so it cannot fire this trigger
            // again.
            col.gameObject.SetActive(false);
        }
        if (col.gameObject.tag.Equals("start")) {
        }
        if (col.gameObject.tag.Equals("sea")) {
            _UIManager.isFailed = true;
        }
    }

    void OnCollisionEnter(Collision col) {
        if (!col.gameObject.tag.Equals("dog")) {
            countCollision++;
        }
    }
}
