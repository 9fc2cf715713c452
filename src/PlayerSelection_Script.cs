/*
 * Runs the map selection screen. Next and Previous cycle BIKEIndex through BIKEMeshObjs, and
 * showBIKEINFO sets the heading and shows Play or Buy from a per-index purchase flag. Play opens
 * level selection after a one-second overlay. BIKEIndex and loadedLevelName are static; Update
 * maps the index to a map name every frame, and MissionComplete reads that name to build the
 * unlock key. Buy only checks coins and passes the price through buyPopUP.BIKECost, while buyPopUP
 * deducts the coins and writes the purchase flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerSelection_Script : MonoBehaviour {
    public GameObject buyButton;
    public GameObject playButton;
    public GameObject dogSelection;
    public GameObject buyPopUpSuccess;
    public GameObject buyPopUpFailed;
    public GameObject levelSelection;
    public GameObject levelloading;
    public GameObject MyCamera;
     public string animation_name;
    public GameObject menuObj;
  /// <summary>
  /// Static so buyPopUP can read the shown index; Start resets it to 0 once for this component.
  /// </summary>
  public static int BIKEIndex = 0;
    public GameObject[] BIKEMeshObjs;
    public Text BIKEPriceDisplayText;
    public Text headingText;
    /// <summary>
    /// Written each frame in Update, and it keeps its last value after this screen is hidden.
    /// </summary>
    public static string loadedLevelName;

    // Use this for initialization
    void Start () {
        Time.timeScale = 1;
       BIKEIndex = 0;
    }
    /// <summary>
    /// Maps the index to an animation name on each enable; an index above 3 keeps the previous
    /// name.
    /// </summary>
    void OnEnable()
    {
       dogSelection =  this.gameObject;
        if (BIKEIndex == 0)
        {
            animation_name = "dog1";
        }
        else if (BIKEIndex == 1)
        {

            animation_name = "dog2";
        }
        else if (BIKEIndex == 2)
        {
            animation_name = "dog3";
        }
        else if (BIKEIndex == 3)
        {
            animation_name = "dog4";
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Escape returns to the menu from this screen.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            menuObj.SetActive(true);
            this.gameObject.SetActive(false);
        }

        // Recomputed every frame from the index.
        if (BIKEIndex == 0)
        {
            // Index 0 is city, 1 dust, 2 nuke and 3 aztec, the same four prefixes MissionComplete
            // uses for unlock keys.
            loadedLevelName = "Only_de_city";
        }
        else if (BIKEIndex == 1)
        {
            loadedLevelName = "Only_de_dust";
        }
        else if (BIKEIndex == 2)
        {
            loadedLevelName = "Only_de_nuke";
        }
        else if (BIKEIndex == 3)
        {
            loadedLevelName = "Only_de_aztec";
        }
        // Only a purchased index other than 0 forces Play on. For index 0 or an unpurchased map,
        // the buttons stay as showBIKEINFO set them. Example: index 2 reads isBIKE2Purchased.
        if (BIKEIndex == 0 || PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased") != 1)
            return;
        playButton.SetActive(true);
        buyButton.SetActive(false);

    }

    
   /// <summary>
   /// Each case calls ButtonClick first. Back re-enables the menu before setting FromLevel to 1, so
   /// the menu's OnEnable runs and reads FromLevel before this write.
   /// </summary>
   public void BtnController(string btnName) {
		switch (btnName) {
		case "Next":
                ButtonClick();   
                showNextBIKE ();
			break;
		case "Previous":
                ButtonClick();   
                showPreviousBIKE ();
			break;
		case "Play":
                ButtonClick();   
                StartCoroutine(showAds ());
			break;
		case "Buy":
                ButtonClick();   
                purchaseBIKEs ();
			break;
		case "buyBack":
                ButtonClick();   
                buyPopUpFailed.SetActive (false);
			break;
		case "Back":
                ButtonClick();   
                menuObj.SetActive(true);
                this.gameObject.SetActive(false);
                PlayerPrefs.SetInt("FromLevel", 1);

                break;
		}
	}
    /// <summary>
    /// Overlay for one second, then level selection replaces this screen; deactivating this object
    /// comes last because it stops the coroutine.
    /// </summary>
    IEnumerator showAds()
    {
        levelloading.SetActive(true);
        yield return new WaitForSeconds(1f);

        levelloading.SetActive(false);
        levelSelection.SetActive(true); this.gameObject.SetActive(false);
    }
    /// <summary>
    /// Wraps past the end: with four meshes, index 3 goes to 4 and then back to 0. All meshes are
    /// hidden before the chosen one is shown, so only one stays visible.
    /// </summary>
    void showNextBIKE()
    {
        BIKEIndex++;
        if (BIKEIndex > BIKEMeshObjs.Length - 1)
        {
            BIKEIndex = 0;
        }
        for (int i = 0; i <= BIKEMeshObjs.Length - 1; i++)
        {
            BIKEMeshObjs[i].SetActive(false);
        }
        BIKEMeshObjs[BIKEIndex].SetActive(true);

        showBIKEINFO();
    }
    void showPreviousBIKE()
    {
        // Wraps below zero: index 0 goes to -1 and then to the last index, which is 3 with four
        // meshes.
        BIKEIndex--;
        if (BIKEIndex < 0)
        {
            BIKEIndex = BIKEMeshObjs.Length - 1;
        }
        for (int i = 0; i <= BIKEMeshObjs.Length - 1; i++)
        {
            BIKEMeshObjs[i].SetActive(false);
        }
        BIKEMeshObjs[BIKEIndex].SetActive(true);
        showBIKEINFO();
    }
    /// <summary>
    /// Index 0 (City) is always playable and has no price. Indices 1 to 3 show Play when their
    /// purchase flag is 1 and Buy otherwise. The price text is only cleared here, never filled.
    /// </summary>
    void showBIKEINFO()
    {
        switch (BIKEIndex)
        {
            case 0:
                animation_name = "dog1";
                headingText.text = " City ";
                BIKEPriceDisplayText.text = " ";
			playButton.SetActive (true);
			buyButton.SetActive (false);
                break;
            case 1:
                animation_name = "dog2";
                headingText.text = "De_Dust";
                if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased") == 1)
                {
                    playButton.SetActive(true);
                    buyButton.SetActive(false);
                    BIKEPriceDisplayText.text = string.Empty;
                }
                else
                {
                    buyButton.SetActive(true);
                    playButton.SetActive(false);
                }

                break;
            case 2:
                animation_name = "dog3";
                headingText.text = "De_Nuke";
                if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased") == 1)
                {
                    playButton.SetActive(true);
                    buyButton.SetActive(false);
                    BIKEPriceDisplayText.text = string.Empty;
                }
                else
                {
                    buyButton.SetActive(true);
                    playButton.SetActive(false);
                }

                break;
            case 3:
                animation_name = "dog4";
                headingText.text = "De_Aztec";
                if (PlayerPrefs.GetInt("isBIKE" + BIKEIndex + "Purchased") == 1)
                {
                    playButton.SetActive(true);
                    buyButton.SetActive(false);
                    BIKEPriceDisplayText.text = string.Empty;
                }
                else
                {
                    buyButton.SetActive(true);
                    playButton.SetActive(false);
                }

                break;
        }
    }
    /// <summary>
    /// Index 0 has no case, so Buy does nothing there. The costs are 3000, 5000 and 10000 for
    /// indices 1 to 3; with 4000 coins, index 1 opens the success popup and index 2 the failed one.
    /// No coins are removed here.
    /// </summary>
    void purchaseBIKEs()
    {
        Debug.Log("purchaseDog Index:" + BIKEIndex);
        switch (BIKEIndex)
        {
            case 1:
                if (PlayerPrefs.GetInt("TotalCoins") >= 3000)
                {

					buyPopUP.BIKECost = 3000;
					buyPopUpSuccess.SetActive(true);
                }
                else
                {
                    buyPopUpFailed.SetActive(true);
                }
                break;
            case 2:
                if(PlayerPrefs.GetInt("TotalCoins")>=5000)
                {
					buyPopUP.BIKECost = 5000;
					buyPopUpSuccess.SetActive(true);
                }
                else
                {
                    buyPopUpFailed.SetActive(true);
                }
                break;
            case 3:
                if(PlayerPrefs.GetInt("TotalCoins")>=10000)
                {
					buyPopUP.BIKECost = 10000;
					buyPopUpSuccess.SetActive(true);
                }
                else
                {
                    buyPopUpFailed.SetActive(true);
                }
                break;
        }
    }
    /// <summary>
    /// Shows the interstitial before requesting the next one, the reverse of the main menu's order;
    /// the sound plays only when the sound preference is 1.
    /// </summary>
    public void ButtonClick()
    {
        GameObject.Find("admob").SendMessage("ShowInterstitial");
        GameObject.Find("admob").SendMessage("RequestInterstitial");
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnSound.Play();
        }
    }
    public AudioSource btnSound;
   
}
