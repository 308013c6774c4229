/*
 * Walks the player through four tutorial steps. Each step shows one text and turns on one control
 * object. Awake fills the texts before Start opens the dialog and loads step zero. NextClick
 * advances the step and stops at three, swapping Next for Finish there. FinishClick closes the
 * dialog.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class PlayTutorial : MonoBehaviour {

    [SerializeField]
    private GameObject btnNext, btnFinish, dialog;
    [SerializeField]
    private Text txtTutorial, txtTimeContrain;
    [SerializeField]
    private GameObject steering, brake, throttle, gear;

    

    /// <summary>
    /// One entry per step, indexed directly by currentTutorial, so that index must stay within
    /// 0..3.
    /// </summary>
    private string[] tutorialText;
    private int currentTutorial;

    void Start ()
    {
        dialog.SetActive(true);
        loadTutorial();
	}
    /// <summary>
    /// Unity runs Awake before Start, so the texts exist before Start's loadTutorial reads them.
    /// </summary>
    void Awake()
    {
        setTutorialText();
    }
    public void NextClick()
    {
        currentTutorial++;

        // The last step hides Next and shows Finish, so the user can only finish from here.
        if (currentTutorial == 3)
        {
            btnNext.SetActive(false);
            btnFinish.SetActive(true);
        }
        // Clamps a further call back to the last text, e.g. 4 becomes 3 and step three simply
        // reloads.
        if (currentTutorial > 3)
        {
            currentTutorial = 3;
        }
        loadTutorial();
    }
    public void FinishClick()
    {
        dialog.SetActive(false);
        // If the steps ran in order, steering is the only control still on, since each earlier
        // step turned its own off.
        steering.SetActive(false);
    }
    public void btnExit()
    {
        // Loads the scene at build index 0.
        Application.LoadLevel(0);
    }
    public void loadTutorial()
    {
        txtTutorial.text = tutorialText[currentTutorial];

        // Each case hides the previous step's control and shows this one, which assumes steps
        // arrive in forward order from zero.
        switch (currentTutorial)
        {
            case 0:
                throttle.SetActive(true);
                break;
            case 1:
                throttle.SetActive(false);
                brake.SetActive(true);
                break;
            case 2:
                brake.SetActive(false);
                gear.SetActive(true);
                break;
            case 3:
                gear.SetActive(false);
                steering.SetActive(true);
                break;
            default:
                break;
        }

    }
    public void setTutorialText()
    {
        tutorialText = new string[] {
            "Throttle: Touch to move your truck, touch and hold as long as you can if you want to move faster. Because the gear is automatic.",
            "Brake: Firstly, move your truck and then touch on this button to slow your truck. If you want, hold it until your truck was stopped.",
            "GearBox: You can touch to change the movement of orientation, forward or backward, and then touch on Throttle to test.",
            "Steering Wheel: Spinning to change steering angle, but firstly, you need to touch Throttle button to have a better looking"
        };
    }
}
