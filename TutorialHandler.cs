/*
 * Runs the tutorial: the first touch fades the joystick hint and shows a line hint, both enemy
 * groups switch on five seconds later, and four kills end the level and mark the tutorial
 * completed in PlayerPrefs.
 */
using UnityEngine;

public class TutorialHandler : MonoBehaviour
{
	public GameObject joystickTip;
	public GameObject lineTip;
	public GameObject joystickAnimation;

	public GameObject player;
	public GameObject levelCompleted;

	public GameObject enemyGroupRight;
	public GameObject enemyGroupLeft;

	public GameObject gui;

	public GameObject joystick;

	private Scoring scoring;

	private int attempt;
	private bool killed;
	private bool joystickTipVisible = true;
	
	void Start ()
	{
		scoring = gui.GetComponent<Scoring>();
	}
	
	void Update ()
	{
		// Clearing joystickTipVisible makes this block run only on the first frame that has a
		// touch.
		if(Input.touchCount > 0 && joystickTipVisible)
		{
			joystickTipVisible = false;
			iTween.FadeTo(joystickTip, 0,0.5f);
			joystickAnimation.SetActive(false);

			ShowLineCross();
		}

		// The killed flag latches, so the notification fires once even though kills stays at 4
		// over later frames.
		if(scoring.kills == 4 && !killed)
		{
			killed = true;
			ShowNotification();
		}
	}
	
	void ShowLineCross()
	{
		lineTip.SetActive(true);
		Destroy(lineTip, 3f);

		Invoke("ActivateSpawners", 5f);
	}
	
	void ActivateSpawners()
	{
		enemyGroupLeft.SetActive(true);
		enemyGroupRight.SetActive(true);
	}
	
	void ShowNotification()
	{
		joystick.SetActive(false);
		levelCompleted.SetActive(true);

		if(PlayerPrefs.GetInt("Attempt") == 0)
		{
			attempt = 1;
			PlayerPrefs.SetInt("Attempt", attempt);
		}

		PlayerPrefs.SetString("TutorialCompleted", "true");
	}
}
