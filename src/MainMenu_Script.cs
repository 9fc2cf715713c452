/*
 * Drives the main menu. On first run it grants 500 coins, and on each enable it shows either a
 * StartApp splash or an interstitial, chosen by the FromLevel preference. UI buttons route their
 * names through BtnController to panels, links, quit and rewarded videos. Most buttons first call
 * ButtonClick, which asks the object named "admob" for an interstitial and then plays a click
 * sound. Panel changes run through coroutines that show the loading overlay, trigger an ad, then
 * activate the target panel and deactivate this menu last.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using StartApp;
using UnityEngine.Advertisements;
public class MainMenu_Script : MonoBehaviour
{
    public GameObject WeaponStore;
    public GameObject ExitPanel;
    public GameObject BIKESelection;
    public GameObject levelloading;
    public GameObject settingPanel;
    public GameObject AttachmentSystem;
    public GameObject gos_Cong;
    public GameObject gos_VideoNotAvaiable;
    public Text TotalCoins;
    public AudioSource btnSound;
    /// <summary>
    /// Reward parsed in WatchVideo and held here until HandleShowResult credits it after the ad
    /// finishes.
    /// </summary>
    private int cashAdded;
    /// <summary>
    /// True while the exit panel is open, so Escape cannot reopen it until ExitBack clears it.
    /// </summary>
    private bool IsShow;
    string zoneId = "rewardedVideo";

    void Start()
    {
        // GameObject.Find returns only active objects, so an active object named "admob" must
        // exist in the scene or this SendMessage call throws.
        GameObject.Find("admob").SendMessage("RequestInterstitial");
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        IsShow = false;
        StartAppWrapper.init();
        StartAppWrapper.loadAd();
        // GetInt returns 0 for a missing key, so a fresh install enters this branch once; setting
        // FirstTimeCoins to 1 stops it repeating. The coin label is written only in this branch.
        if (PlayerPrefs.GetInt("FirstTimeCoins") == 0)
        {
            PlayerPrefs.SetInt("TotalCoins", 500);
            TotalCoins.text = PlayerPrefs.GetInt("TotalCoins").ToString();
            PlayerPrefs.SetInt("FirstTimeCoins", 1);
        }
    }
    private void OnEnable()
    {
        GameObject.Find("admob").SendMessage("RequestInterstitial");

        // FromLevel is 0 on first launch (missing key) and after the exit panel opens, which gives
        // the splash; an enable with 1 shows an interstitial instead.
        if (PlayerPrefs.GetInt("FromLevel") == 0)
        {
            StartCoroutine(ShowAdSplashs());
        }
        else if (PlayerPrefs.GetInt("FromLevel") == 1)
        {
            GameObject.Find("admob").SendMessage("ShowInterstitial");
            GameObject.Find("admob").SendMessage("RequestInterstitial");
        }
        // Written after the check, so only the first enable after a 0 gets the splash.
        PlayerPrefs.SetInt("FromLevel", 1);



    }
    IEnumerator ShowAdSplashs()
    {
        Debug.Log("Splash");
        // Unity runs OnEnable before Start, so by the end of this wait Start has called
        // StartAppWrapper.init.
        yield return new WaitForSeconds(0.25f);
        // The splash is requested only on Android; on other platforms the coroutine ends after
        // logging and waiting.
        if (Application.platform == RuntimePlatform.Android)
        {

            StartAppWrapper.showSplash(
         new StartAppWrapper.SplashConfig()
       .setTheme(StartAppWrapper.SplashConfig.Theme.BLAZE) // set Theme
       .setAppName("Counter Terrorist Shooting Critical Strike")
                                                           // set application name to display it in the splash
       .setLogo("menu_bg")
       .setOrientation(StartAppWrapper.SplashConfig.Orientation.LANDSCAPE)// set screen orientation
);
            // show splash screen
        }
    }
    /// <summary>
    /// Shows the loading overlay for two seconds around an interstitial request, without switching
    /// panels.
    /// </summary>
    IEnumerator ShowAdSplash()
    {
        GameObject.Find("admob").SendMessage("RequestInterstitial");
        GameObject.Find("admob").SendMessage("ShowInterstitial");
        levelloading.SetActive(true);

        yield return new WaitForSeconds(2f);

        levelloading.SetActive(false);

    }
    private void Update()
    {
        // Reset every frame, so any timeScale set elsewhere, such as 0, is undone while the menu
        // runs.
        Time.timeScale = 1;

        if (Input.GetKeyUp(KeyCode.Escape))
        {

            // Escape opens the exit panel and resets FromLevel to 0, the same as the Exit button.
            if (!IsShow)
            {
                if (this.gameObject.activeInHierarchy)
                {
                    PlayerPrefs.SetInt("FromLevel", 0);
                    Debug.Log("Exit");
                    ExitPanel.SetActive(true);
                    IsShow = true;
                }
            }
        }
    }
    public void OpenLink(string link)
    {
        ButtonClick();
        Application.OpenURL(link);
    }
    public void ExitBack()
    {
        ButtonClick();
        ExitPanel.SetActive(false);
        IsShow = false;
    }
    public void ExitOK()
    {
        ButtonClick();
        Application.Quit();
    }

    /// <summary>
    /// Called from UI buttons with a fixed name; a name that matches no case does nothing.
    /// </summary>
    public void BtnController(string btnName)
    {
        switch (btnName)
        {
            case "Play":
                ButtonClick();
                StartCoroutine(showAds());
                break;
            case "Rate":
                ButtonClick();
                string link = "https://play.google.com/store/apps/details?id=APP_PACKAGE_ID";
                Application.OpenURL(link);
                break;
            case "More":
                ButtonClick();
                string morelink = "https://play.google.com/store/apps/dev?id=DEVELOPER_ID";
                Application.OpenURL(morelink);
                break;
            case "Privacy":
                ButtonClick();
                string Prilink = "http://www.gamestudio.example/privacy-policy.html";
                Application.OpenURL(Prilink);
                break;
            case "Attachments":
                ButtonClick();
                StartCoroutine(showAdsAttachments());
                break;
            case "Setting":
                ButtonClick();
                settingPanel.SetActive(true);

                break;
            case "SettingClose":
                ButtonClick();
                settingPanel.SetActive(false);

                break;

            case "Exit":
                ButtonClick();

                Debug.Log("Exit");
                PlayerPrefs.SetInt("FromLevel", 0);
                ExitPanel.SetActive(true);
                IsShow = true;

                break;
        }
    }
    /// <summary>
    /// Same sequence as showAds, but with a two-second first wait and the attachment panel as the
    /// target.
    /// </summary>
    IEnumerator showAdsAttachments()
    {

        levelloading.SetActive(true);
        yield return new WaitForSeconds(2f);
        GameObject.Find("admob").SendMessage("RequestInterstitial");
        GameObject.Find("admob").SendMessage("ShowInterstitial");
        yield return new WaitForSeconds(0.5f);

        levelloading.SetActive(false);
        AttachmentSystem.SetActive(true);
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// Overlay for 1.5 s, then an interstitial, 0.5 s more, then the weapon store replaces the
    /// menu. Deactivating this object comes last because it stops this coroutine.
    /// </summary>
    IEnumerator showAds()
    {

        levelloading.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("admob").SendMessage("RequestInterstitial");
        GameObject.Find("admob").SendMessage("ShowInterstitial");
        yield return new WaitForSeconds(0.5f);

        levelloading.SetActive(false);
        WeaponStore.SetActive(true);
        this.gameObject.SetActive(false);
    }
    
    
   
    /// <summary>
    /// bonusPoints comes from the button and must parse as an integer, or int.Parse throws before
    /// any ad is shown.
    /// </summary>
    public void WatchVideo(string bonusPoints)
    {
        ButtonClick();
        cashAdded = int.Parse(bonusPoints);
        // An empty zone id is passed to Show as null rather than as an empty string.
        if (string.IsNullOrEmpty(zoneId)) { zoneId = null; }
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(zoneId, options);



    }
    /// <summary>
    /// Only a Finished result pays; Skipped or Failed opens the video-not-available panel. Example:
    /// cashAdded 100 with 500 saved coins gives 600. The coin label is not refreshed here.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + cashAdded);
            Congratulaion();
        }
        else
        {
            VideoNotShow();
        }
    }
    public void VideoNotShow()
    {
        gos_VideoNotAvaiable.SetActive(true);
    }
    public void VideoNotShowClose()
    {
        gos_VideoNotAvaiable.SetActive(false);
    }
    public void Congratulaion()
    {
        gos_Cong.SetActive(true);
    }
    public void CloseDialogue()
    {
        gos_Cong.SetActive(false);
    }
    /// <summary>
    /// Every click requests and then shows an interstitial; the sound plays only when the sound
    /// preference equals 1.
    /// </summary>
    public  void ButtonClick()
    {
        GameObject.Find("admob").SendMessage("RequestInterstitial");
        GameObject.Find("admob").SendMessage("ShowInterstitial");
        
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnSound.Play();
        }
    }
}
