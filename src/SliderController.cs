/*
 * Picks the menu or selection panel at scene start and keeps the coin label in step with the
 * TotalCoins preference every frame. It also runs a rewarded-video flow like the main menu's,
 * using the zone id rewardedVideoZone.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class SliderController : MonoBehaviour {
	

	public Slider[] mySlider;
	public GameObject gos_Menu;
	public GameObject gos_DogSelection;
	public GameObject gos_watchVideo;
	public GameObject gos_Cong;
	public GameObject gos_buyFailPanel;
	public GameObject gos_VideoNotAvaiable;
	public Button gos_Video;
	/// <summary>
	/// Static, so a value set before this scene loads makes Start open the selection panel.
	/// </summary>
	public static bool dogSelection=false;
	public Text totalScore;
	

	private int cashAdded;
	string zoneId = "rewardedVideoZone";

	// Use this for initialization
	void Start () {

		if (dogSelection) {
			gos_Menu.SetActive (false);
			gos_DogSelection.SetActive (true);
		} else {
			gos_Menu.SetActive (true);
			gos_DogSelection.SetActive (false);
		}
   
	}

	// Update is called once per frame
	void Update () {
		// Refreshing every frame picks up coin changes made by any script, such as purchases or
		// video rewards.
		totalScore.text = PlayerPrefs.GetInt("TotalCoins").ToString();

	}
	public void VideoDialogue(){

		gos_watchVideo.SetActive (true);



	}
    public void WatchVideo(string bonusPoints)
    {
        cashAdded = int.Parse(bonusPoints);
        if (string.IsNullOrEmpty(zoneId)) { zoneId = null; }
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(zoneId, options);



    }
    public void Congratulaion(){
		gos_Cong.SetActive (true);
	}
	/// <summary>
	/// Closes the video prompt, the congratulation panel and the buy-failed panel together.
	/// </summary>
	public void CloseDialogue(){
		gos_watchVideo.SetActive (false);
		gos_Cong.SetActive (false);
		gos_buyFailPanel.SetActive (false);
	}
	/// <summary>
	/// Finished adds cashAdded to TotalCoins and shows the congratulation panel; any other result
	/// opens the video-not-available panel.
	/// </summary>
	void HandleShowResult(ShowResult result){
		if (result == ShowResult.Finished) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + cashAdded);
			Congratulaion ();
		} else {
			VideoNotShow ();
		}
	}
	void VideoNotShow(){
        Debug.Log("Xarr Sa");
		gos_VideoNotAvaiable.SetActive (true);
	}
}
