/*
 * At startup, sizes and places four colliders just outside the camera view; each frame, maps
 * Escape or Space to pause, quit or return home depending on the loaded scene.
 */
using UnityEngine;

public class gamesetup : MonoBehaviour
{
	public BoxCollider2D leftWall;
	public BoxCollider2D rightWall;
	public BoxCollider2D topWall;
	public BoxCollider2D bottomWall;
	public Camera mainCam;

	public GameObject pausePanel;

	public GameObject joystick;
	
	void Start ()
	{
		// Each wall is one unit thick, and the half-unit offset puts its inner face on the screen
		// edge: a left edge at x = -5 centers the wall at x = -5.5.
		leftWall.size = new Vector2(1,mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height * 2f, 0)).y);
		leftWall.center = new Vector2(mainCam.ScreenToWorldPoint(new Vector3(0, 0, 0)).x - .5f, 0);
		
		rightWall.size = new Vector2(1,mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height * 2f, 0)).y);
		rightWall.center = new Vector2(mainCam.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x + 0.5f, 0);
		
		topWall.size = new Vector2(mainCam.ScreenToWorldPoint(new Vector3(Screen.width * 2f,0,0)).x,1);
		topWall.center = new Vector2(0,mainCam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0)).y + 0.5f);
		
		bottomWall.size = new Vector2(mainCam.ScreenToWorldPoint(new Vector3(Screen.width * 2f,0,0)).x,1);
		bottomWall.center = new Vector2(0,mainCam.ScreenToWorldPoint(new Vector3(0, 0, 0)).y - 0.5f);
	}
	
	void Update ()
	{
		if((Input.GetKeyDown (KeyCode.Escape) == true)|| (Input.GetKeyDown (KeyCode.Space) == true))
		{
			if (Application.loadedLevelName == "test" || Application.loadedLevelName == "Tutorial")
			{
				// Freezing scaled time does not stop input, so the joystick is switched off
				// separately while the pause panel shows.
				Time.timeScale = 0;
				joystick.GetComponent<EasyJoystick>().enable = false;
				pausePanel.SetActive(true);
			}
			
			if (Application.loadedLevelName == "Home")
			{
				Application.Quit();
			}
			if (Application.loadedLevelName == "Gameover")
			{
				Application.LoadLevel("Home");
			}
		}
	}
}
