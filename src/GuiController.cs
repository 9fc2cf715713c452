/*
 * Runs the in-level HUD and the end-of-level screens. Each frame Update fills the timer, bonus,
 * coin and enemy texts, then GameManager picks a panel from the static pause, gameOver and
 * missionComplete flags, which other scripts can also set. BtnController handles every panel
 * button by checking which panel is active, and interstitial calls go by SendMessage to a scene
 * object named "admob".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GuiController : MonoBehaviour {

    /// <summary>
    /// Static, so other scripts can end the level; Start clears it because statics keep their value
    /// across scene loads.
    /// </summary>
    public static bool gameOver;
    public static bool missionComplete;
    public AudioSource btnSound;
    public GameObject loadingPanel,GamePlayPanel,PausePanel,GameOverPanel,
                                        MissionCompletePanel;
	public Text missionBonusText, timeBonusText, totalScoreText, timeText, enemiesText;
	public static string strGameOverReason;
    public string[] message;
    /// <summary>
    /// GameManager runs every frame, so this flag makes it schedule the delayed mission complete
    /// panel only once per level.
    /// </summary>
    private bool isMissionCompleteApear;
    public GameObject doubleCoins;
    string placementID = "rewardedVideo";
    int remain;
	void Start () {
		GameObject.Find ("admob").SendMessage ("RequestInterstitial");
		// Time.timeScale is global and survives scene loads, so a level entered after pausing
		// would otherwise start frozen.
		Time.timeScale = 1;
		pause = false;
		gameOver = false;
		missionComplete = false;
		isMissionCompleteApear = false;
		PlayerPrefs.SetInt ("missionComplete", 0);
	}

    public void ButtonClick () {
		GameObject.Find ("admob").SendMessage ("RequestInterstitial");
		GameObject.Find ("admob").SendMessage ("ShowInterstitial");
		// A missing "sound" key reads as 0, so the click plays only once the pref is set to
		// exactly 1.
		if (PlayerPrefs.GetInt("sound") == 1) {
		  btnSound.Play(); }
	}
    public static bool pause = false;
	void GameManager(){
		// Pause wins over the other flags. This method only ever switches the pause panel on, so
		// Resume has to hide it.
		if (pause) {
			PausePanel.SetActive(true);
		} else if (gameOver) {
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);
			GameOverPanel.SetActive(true);
		} else if (missionComplete) {
			PausePanel.SetActive (false);
			GamePlayPanel.SetActive (false);
			if(!isMissionCompleteApear){
				isMissionCompleteApear = true;
				// Invoke runs on scaled time, so the panel appears one second after completion.
				Invoke("MissionCompleteDialogueApear", 1);
			}
		}
	}

	void MissionCompleteDialogueApear(){
		MissionCompletePanel.SetActive(true);
	}

    void Update () {
		// An unassigned Unity object tests false, so the HUD is only updated where timeBonusText
		// is wired; the other texts are used without their own check.
		if (timeBonusText) {
			timeBonusText.text = MissionComplete.timeBonus + string.Empty;
			missionBonusText.text = MissionComplete.missionCompleteBonus + string.Empty;
			totalScoreText.text = PlayerPrefs.GetInt ("TotalCoins")+string.Empty;

			string displayMinutes =  null;
			// Example: timeCount 75.4 truncates to 75, giving minutes 1 and seconds 15, shown as
			// "01:15"; 65 takes the padded branch and shows "01:05".
			int seconds = (int)(GameController.timeCount) %60;
			int minutes = (int)(GameController.timeCount) /60;
			if(seconds<10)
			{
				displayMinutes = "0"+minutes+":0"+seconds;
			}else
			{
				displayMinutes = "0"+minutes+":"+seconds;
			}
            timeText.text = displayMinutes;
			if (GameController.timeCount < 10) {
				timeText.color = Color.red;
				// gameOver is set before GameManager is called below, so the game over panel
				// appears in the same frame the timer drops under one second.
				if (GameController.timeCount < 1) {
				    timeText.color = Color.red;
					gameOver = true;
				}
			}
			// FindGameObjectsWithTag returns only active objects. With TotalEnemies 10 and 3
			// tagged "Flesh" found, remain is 7 and the text reads "10/7".
			remain = GameController.TotalEnemies - GameObject.FindGameObjectsWithTag ("Flesh").Length;
			enemiesText.text = GameController.TotalEnemies + "/" + remain;
	    }

		GameManager ();
	}

	/// <summary>
	/// The panel blocks are separate ifs, and GameObject.Find only sees active objects, so one call
	/// can pass several blocks. "Pause" turns PausePanel on, the next block then finds it and
	/// requests another interstitial, but no inner branch matches "Pause". Scene object names must
	/// match these strings exactly.
	/// </summary>
	public void BtnController (string btnName) {
		
		GameObject.Find ("admob").SendMessage ("RequestInterstitial");

		//--------- Gameplay scene --------
		if (btnName == "Pause") {
			ButtonClick ();
			GamePlayPanel.SetActive (false);
		    PausePanel.SetActive (true);
			pause = true;
			Time.timeScale = 0;
		}
		//------------ Pause ------
		if (GameObject.Find ("PausePanel")) {
			GameObject.Find ("admob").SendMessage ("RequestInterstitial");
			if (btnName == "Resume") {
				ButtonClick ();
				pause = false;
				GamePlayPanel.SetActive (true);
				PausePanel.SetActive (false);
				Time.timeScale = 1;
			} else if (btnName == "Restart"){
				GameObject.Find ("admob").SendMessage ("RequestInterstitial");
				ButtonClick ();
				// The restart wait runs on scaled time, so timeScale must be 1 before the
				// coroutine starts or the wait would never end.
				Time.timeScale = 1;
				StartCoroutine(ReloadAdWait());
			}else if (btnName == "Menu"){
				GameObject.Find ("admob").SendMessage ("RequestInterstitial");
				ButtonClick ();
				Time.timeScale = 1;
				SliderController.dogSelection = false;
				PlayerSelection_Script.loadedLevelName = "Menu";
				loadingPanel.SetActive (true);
				PlayerPrefs.SetInt("FromLevel",1);
				SceneManager.LoadScene(PlayerSelection_Script.loadedLevelName);
			}
		}
		//---------GameOver ---------
		if (GameObject.Find ("GameOverPanel")) {
			GameObject.Find ("admob").SendMessage ("ShowInterstitial");
            GameObject.Find ("admob").SendMessage ("RequestInterstitial");
			if (btnName == "Restart") {
				ButtonClick ();
				Time.timeScale = 1;
				StartCoroutine(ReloadAdWait());
			} else if (btnName == "Menu") {
				GameObject.Find ("admob").SendMessage ("ShowInterstitial");
				GameObject.Find ("admob").SendMessage ("RequestInterstitial");
				ButtonClick ();
				SliderController.dogSelection = false;
				PlayerSelection_Script.loadedLevelName = "Menu";
				loadingPanel.SetActive (true);
				SceneManager.LoadScene(PlayerSelection_Script.loadedLevelName);
			} else if (btnName == "DogSelection"){
				GameObject.Find ("admob").SendMessage ("ShowInterstitial");
				GameObject.Find ("admob").SendMessage ("RequestInterstitial");
				ButtonClick ();
				// This branch and the Menu branch both load the Menu scene; only the dogSelection
				// flag differs.
				SliderController.dogSelection = true;
				PlayerSelection_Script.loadedLevelName = "Menu";
				loadingPanel.SetActive (true);
				SceneManager.LoadScene(PlayerSelection_Script.loadedLevelName);
			}
		}
		//---------MissionComplete -------
		if (GameObject.Find ("MissionCompletePanel")) {
			GameObject.Find ("admob").SendMessage ("ShowInterstitial");
			GameObject.Find ("admob").SendMessage ("RequestInterstitial");
			if (btnName == "Next") {
				ButtonClick ();
			    Time.timeScale = 1;
            	loadingPanel.SetActive (true);
                Application.LoadLevelAsync(PlayerSelection_Script.loadedLevelName);
			} else if (btnName == "Menu") {
				GameObject.Find ("admob").SendMessage ("ShowInterstitial");
			    GameObject.Find ("admob").SendMessage ("RequestInterstitial");
				ButtonClick ();
				SliderController.dogSelection = false;
				PlayerSelection_Script.loadedLevelName = "Menu";
				loadingPanel.SetActive (true);
				SceneManager.LoadScene(PlayerSelection_Script.loadedLevelName);
			} else if (btnName == "DogSelection"){
				GameObject.Find ("admob").SendMessage ("ShowInterstitial");
				GameObject.Find ("admob").SendMessage ("RequestInterstitial");
				ButtonClick ();
				SliderController.dogSelection = true;
				PlayerSelection_Script.loadedLevelName = "Menu";
				loadingPanel.SetActive (true);
				SceneManager.LoadScene(PlayerSelection_Script.loadedLevelName);
			} else if (btnName == "DoubleCoins"){
				ShowOptions options = new ShowOptions();
				options.resultCallback = HandleShowResult;
				Advertisement.Show(placementID, options);
			}
		}
	}

	void HandleShowResult(ShowResult result){
		// A skipped or failed video grants nothing.
		if (result == ShowResult.Finished) {
			adReward ();
		}
	}

	public void adReward(){
		// Example: 150 stored coins become 300, and the text is refreshed at once rather than on
		// the next frame.
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins")*2);
		totalScoreText.text = PlayerPrefs.GetInt ("TotalCoins")+string.Empty;
	}

    IEnumerator ReloadAdWait()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevelAsync(PlayerSelection_Script.loadedLevelName);
    }
}
