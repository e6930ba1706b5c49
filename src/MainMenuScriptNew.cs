using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class MainMenuScriptNew : MonoBehaviour {

	//Alert dialog views
	public GameObject MainMenuButtons;
	public GameObject RateUsDialog;
	public GameObject ExitDialog;
	
	// Use this for initialization
	void Awake () {
		// Caching starts in Awake so the request is already under way before Start schedules the
		// show.
		Chartboost.cacheInterstitial (CBLocation.MainMenu);
	}

	/// <summary>
	/// Invoke runs on scaled time, so the timeScale reset lets the delayed Chartboost call fire
	/// even if an earlier scene left time paused.
	/// </summary>
	void Start () {
		//Time scale to 1
		Time.timeScale=1;

		//Advertisement initilization
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);

		//Disable rate dialog and exit dialog initially
		RateUsDialog.SetActive(false);
		ExitDialog.SetActive(false);
		MainMenuButtons.SetActive(true);

		//Load rate dialog times value
		int rateDialogTimes = PlayerPrefs.GetInt("ShowRateDialog",1);

		//Load value form the player prefs to check app is rated or not
		int rateFlag = PlayerPrefs.GetInt("AlreadyRated");

		//Check for app is rated or not and also times for show
		if(rateFlag==0 && rateDialogTimes%3==0)
		{
			// Once LikeButtonClicked stores AlreadyRated as 1, this never runs again.
			ShowRateDialog();
		}

		// The counter still advances after the player rates. It starts at 1, so the first launch
		// checks 1 and stores 2, and the dialog opens on the 3rd, 6th, 9th launch and so on.
		rateDialogTimes++;
		PlayerPrefs.SetInt("ShowRateDialog",rateDialogTimes);

		//Call to chartboost after 0.5 second
		Invoke("CallToChartboost",0.5f);
	}

	void CallToChartboost()
	{
		print ("Call to chartboost");
		Chartboost.showInterstitial (CBLocation.MainMenu);
	}

	//Go to level selection
	public void PlayButtonClicked()
	{
		// Each button handler needs a scene object named "buttonclick" that has an AudioSource.
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel("LevelSelection");
	}

	// Update is called once per frame
	void Update () {
		//Check for back key
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			//Show exit dialog
			ShowExitDialog();
		}
	}

	/**Alert dialog for exit and rate us**/
	//Show rate dialog
	public void ShowRateDialog()
	{
		RateUsDialog.SetActive (true);
		MainMenuButtons.SetActive (false);
	}

	//On like button clicked
	public void LikeButtonClicked()
	{
		//Set 1 if like button is pressed
		PlayerPrefs.SetInt("AlreadyRated",1);

		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		//Hide alert dialog
		RateUsDialog.SetActive (false);
		MainMenuButtons.SetActive (true);
		//Go to google play store by rating
		Application.OpenURL("market://details?id=com.example.border.police.patrol.duty.simulator");
	}

	// On later button clicked
	public void LaterButtonClicked()
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		//Hide alert dialog
		RateUsDialog.SetActive (false);
		MainMenuButtons.SetActive (true);
	}

	//Show exit dialog
	public void ShowExitDialog()
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();

		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			// If Unity Ads is not ready, the scene must contain a GoogleMobileAdsDemoScript.
			FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
		}

		MainMenuButtons.SetActive (false);
		ExitDialog.SetActive (true);
	}
	
	//On yes button clicked
	public void YesButtonClicked()
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		//Quit from app
		Application.Quit();
	}

	//On no button clicked
	public void NoButtonClicked()
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		//Stop alert dialog
		MainMenuButtons.SetActive (true);
		ExitDialog.SetActive (false);
	}

	//On quit buuton clicked
	public void QuitButtonClicked()
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		//Show exit dialog
		ShowExitDialog ();
	}

	//More apps button clicked
	public void MoreAppsButtonClicked()
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		//Go to google play store for other apps
		Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
	}
}
