/*
 * Two-click button: the first click asks whether to rate, the second thanks the player, hides both
 * buttons, saves Rated and opens the store page.
 */
using UnityEngine;

public class Yes : MonoBehaviour
{
	public UILabel rateText;
	public GameObject homeButton;
	public GameObject no;
	public bool liked;

	void Start()
	{
		liked = false;
	}

	void OnClick()
	{
		if(liked == false)
		{
			rateText.text = "Would you like to rate the game ?";
			liked = true;
		}
		else if(liked == true)
		{
			rateText.text = "Thank you!";
			no.SetActive(false);
			gameObject.SetActive(false);
			PlayerPrefs.SetString("Rated","true");
			homeButton.SetActive(true);
			Application.OpenURL("market://details?id=com.example.planetsiderampage");
		}
	}
}
