/*
 * Shows the level grid for one of four maps and starts the chosen level. Each frame Update uses
 * the shared PlayerSelection_Script.loadedLevelName to pick the map. It enables that map's root,
 * and one handler per map turns buttons from locked to unlocked based on PlayerPrefs keys. A level
 * button stores a zero-based SelectLevel pref, then showAdsLevel shows the loading panel, waits
 * and loads the scene named by loadedLevelName. The four handlers share one rule and differ only
 * in key prefix and arrays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelSelection_Script : MonoBehaviour {
	/// <summary>
	/// Paired arrays indexed by level number minus one. The handlers read indices 0 to 15, so each
	/// array needs at least 16 entries, and the same index in the unlocked and locked arrays must
	/// refer to the same level's buttons. The same layout applies to the other three map pairs
	/// below.
	/// </summary>
	public GameObject[] de_aztec_UnLockedButton;
	public GameObject[] de_aztec_LockedButton;
	public GameObject[] de_dust_UnLockedButton;
	public GameObject[] de_dust_LockedButton;
	public GameObject[] de_city_UnLockedButton;
	public GameObject[] de_city_LockedButton;
	public GameObject[] de_nuke_UnLockedButton;
	public GameObject[] de_nuke_LockedButton;

	/// <summary>
	/// Shown by showAdsLevel while it waits before loading a level.
	/// </summary>
	public GameObject loading;
	/// <summary>
	/// menuObj and levelObj are swapped by the "Back" button without leaving the scene.
	/// </summary>
	public GameObject menuObj;
	public GameObject levelObj;
	public GameObject computer_Operator;

	/// <summary>
	/// Map roots; Update enables one of these four and disables the other three.
	/// </summary>
	public GameObject de_aztec;
	public GameObject de_dust;
	public GameObject de_city;
	public GameObject de_nuke;
	public AudioSource btnSound;

	void OnEnable(){
	}
	/// <summary>
	/// The checks are independent ifs, but loadedLevelName can equal only one of the four strings,
	/// so at most one branch runs. If it matches none, nothing is changed. Because the handler
	/// reruns every frame, a pref written while this screen is open is reflected on the next frame.
	/// </summary>
	void  Update(){
        if(PlayerSelection_Script.loadedLevelName == "Only_de_aztec"){
			De_Aztec_LevelHandler();
			de_aztec.SetActive(true);
			de_dust.SetActive(false);
			de_city.SetActive(false);
			de_nuke.SetActive(false);
		}
		if(PlayerSelection_Script.loadedLevelName == "Only_de_city"){
			De_City_LevelHandler();
			de_aztec.SetActive(false);
			de_dust.SetActive(false);
			de_city.SetActive(true);
			de_nuke.SetActive(false);
		}
		if(PlayerSelection_Script.loadedLevelName == "Only_de_dust"){
			De_Dust_LevelHandler ();
			de_aztec.SetActive (false);
			de_dust.SetActive (true);
			de_city.SetActive (false);
			de_nuke.SetActive (false);
		}
		if(PlayerSelection_Script.loadedLevelName == "Only_de_nuke"){
			De_Nuke_LevelHandler ();
			de_aztec.SetActive (false);
			de_dust.SetActive (false);
			de_city.SetActive (false);
			de_nuke.SetActive (true);
		}


	}
	/// <summary>
	/// Level 1 counts as unlocked when its key is 0 or 1. Since GetInt returns 0 for a missing key,
	/// it is open on a fresh install. Levels 2 to 16 need their key to be exactly 1. Buttons are
	/// only ever switched to unlocked here and never back, so the locked look comes from how the
	/// scene starts.
	/// </summary>
	void De_Aztec_LevelHandler (){

			if (PlayerPrefs.GetInt ("aztec_Level1") == 0 || PlayerPrefs.GetInt ("aztec_Level1") == 1) {
				de_aztec_UnLockedButton [0].SetActive (true);
				de_aztec_LockedButton [0].SetActive (false);
			}
			// Each key is read on its own. Example: aztec_Level2 = 1 and aztec_Level3 = 0 unlocks
			// index 1 and leaves index 2 as the scene set it, and a later level could open while
			// an earlier one stays locked.
			if (PlayerPrefs.GetInt ("aztec_Level2") == 1) {
				de_aztec_UnLockedButton [1].SetActive (true);
				de_aztec_LockedButton [1].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level3") == 1) {
				de_aztec_UnLockedButton [2].SetActive (true);
				de_aztec_LockedButton [2].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level4") == 1) {
				de_aztec_UnLockedButton [3].SetActive (true);
				de_aztec_LockedButton [3].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level5") == 1) {
				de_aztec_UnLockedButton [4].SetActive (true);
				de_aztec_LockedButton [4].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level6") == 1) {
				de_aztec_UnLockedButton [5].SetActive (true);
				de_aztec_LockedButton [5].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level7") == 1) {
				de_aztec_UnLockedButton [6].SetActive (true);
				de_aztec_LockedButton [6].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level8") == 1) {
				de_aztec_UnLockedButton [7].SetActive (true);
				de_aztec_LockedButton [7].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level9") == 1) {
				de_aztec_UnLockedButton [8].SetActive (true);
				de_aztec_LockedButton [8].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level10") == 1) {
				de_aztec_UnLockedButton [9].SetActive (true);
				de_aztec_LockedButton [9].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level11") == 1) {
				de_aztec_UnLockedButton [10].SetActive (true);
				de_aztec_LockedButton [10].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level12") == 1) {
				de_aztec_UnLockedButton [11].SetActive (true);
				de_aztec_LockedButton [11].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level13") == 1) {
				de_aztec_UnLockedButton [12].SetActive (true);
				de_aztec_LockedButton [12].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level14") == 1) {
				de_aztec_UnLockedButton [13].SetActive (true);
				de_aztec_LockedButton [13].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level15") == 1) {
				de_aztec_UnLockedButton [14].SetActive (true);
				de_aztec_LockedButton [14].SetActive (false);
			}
			if (PlayerPrefs.GetInt ("aztec_Level16") == 1) {
				de_aztec_UnLockedButton [15].SetActive (true);
				de_aztec_LockedButton [15].SetActive (false);
			}
		}

	/// <summary>
	/// Same rule as the aztec handler, using city_ keys and the city arrays. It also logs
	/// city_Level2 to the console on every frame while this map is shown.
	/// </summary>
	void De_City_LevelHandler (){
		Debug.Log (PlayerPrefs.GetInt("city_Level2"));
		// As with the other maps, a missing city_Level1 key reads 0, so level 1 shows unlocked by
		// default.
		if (PlayerPrefs.GetInt ("city_Level1") == 0|| PlayerPrefs.GetInt ("city_Level1") == 1) {
			de_city_UnLockedButton[0].SetActive (true);
			de_city_LockedButton[0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level2") == 1) {
			de_city_UnLockedButton[1].SetActive (true);
			de_city_LockedButton[1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level3") == 1) {
			de_city_UnLockedButton[2].SetActive (true);
			de_city_LockedButton[2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level4") == 1) {
			de_city_UnLockedButton[3].SetActive (true);
			de_city_LockedButton[3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level5") == 1) {
			de_city_UnLockedButton[4].SetActive (true);
			de_city_LockedButton[4].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level6") == 1) {
			de_city_UnLockedButton[5].SetActive (true);
			de_city_LockedButton[5].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level7") == 1) {
			de_city_UnLockedButton[6].SetActive (true);
			de_city_LockedButton[6].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level8") == 1) {
			de_city_UnLockedButton[7].SetActive (true);
			de_city_LockedButton[7].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level9") == 1) {
			de_city_UnLockedButton[8].SetActive (true);
			de_city_LockedButton[8].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level10") == 1) {
			de_city_UnLockedButton[9].SetActive (true);
			de_city_LockedButton[9].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level11") == 1) {
			de_city_UnLockedButton[10].SetActive (true);
			de_city_LockedButton[10].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level12") == 1) {
			de_city_UnLockedButton[11].SetActive (true);
			de_city_LockedButton[11].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level13") == 1) {
			de_city_UnLockedButton[12].SetActive (true);
			de_city_LockedButton[12].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level14") == 1) {
			de_city_UnLockedButton[13].SetActive (true);
			de_city_LockedButton[13].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level15") == 1) {
			de_city_UnLockedButton[14].SetActive (true);
			de_city_LockedButton[14].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("city_Level16") == 1) {
			de_city_UnLockedButton[15].SetActive (true);
			de_city_LockedButton[15].SetActive (false);
		}
	}
	/// <summary>
	/// Same unlock rule as the aztec handler, using dust_ keys and the dust arrays.
	/// </summary>
	void De_Dust_LevelHandler (){
		if (PlayerPrefs.GetInt ("dust_Level1") == 0 || PlayerPrefs.GetInt ("dust_Level1") == 1) {
			de_dust_UnLockedButton[0].SetActive (true);
			de_dust_LockedButton[0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level2") == 1) {
			de_dust_UnLockedButton[1].SetActive (true);
			de_dust_LockedButton[1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level3") == 1) {
			de_dust_UnLockedButton[2].SetActive (true);
			de_dust_LockedButton[2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level4") == 1) {
			de_dust_UnLockedButton[3].SetActive (true);
			de_dust_LockedButton[3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level5") == 1) {
			de_dust_UnLockedButton[4].SetActive (true);
			de_dust_LockedButton[4].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level6") == 1) {
			de_dust_UnLockedButton[5].SetActive (true);
			de_dust_LockedButton[5].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level7") == 1) {
			de_dust_UnLockedButton[6].SetActive (true);
			de_dust_LockedButton[6].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level8") == 1) {
			de_dust_UnLockedButton[7].SetActive (true);
			de_dust_LockedButton[7].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level9") == 1) {
			de_dust_UnLockedButton[8].SetActive (true);
			de_dust_LockedButton[8].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level10") == 1) {
			de_dust_UnLockedButton[9].SetActive (true);
			de_dust_LockedButton[9].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level11") == 1) {
			de_dust_UnLockedButton[10].SetActive (true);
			de_dust_LockedButton[10].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level12") == 1) {
			de_dust_UnLockedButton[11].SetActive (true);
			de_dust_LockedButton[11].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level13") == 1) {
			de_dust_UnLockedButton[12].SetActive (true);
			de_dust_LockedButton[12].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level14") == 1) {
			de_dust_UnLockedButton[13].SetActive (true);
			de_dust_LockedButton[13].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level15") == 1) {
			de_dust_UnLockedButton[14].SetActive (true);
			de_dust_LockedButton[14].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dust_Level16") == 1) {
			de_dust_UnLockedButton[15].SetActive (true);
			de_dust_LockedButton[15].SetActive (false);
		}
	}
	/// <summary>
	/// Same unlock rule as the aztec handler, using nuke_ keys and the nuke arrays.
	/// </summary>
	void De_Nuke_LevelHandler (){
		if (PlayerPrefs.GetInt ("nuke_Level1") == 0 || PlayerPrefs.GetInt ("nuke_Level1") == 1) {
			de_nuke_UnLockedButton[0].SetActive (true);
			de_nuke_LockedButton[0].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level2") == 1) {
			de_nuke_UnLockedButton[1].SetActive (true);
			de_nuke_LockedButton[1].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level3") == 1) {
			de_nuke_UnLockedButton[2].SetActive (true);
			de_nuke_LockedButton[2].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level4") == 1) {
			de_nuke_UnLockedButton[3].SetActive (true);
			de_nuke_LockedButton[3].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level5") == 1) {
			de_nuke_UnLockedButton[4].SetActive (true);
			de_nuke_LockedButton[4].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level6") == 1) {
			de_nuke_UnLockedButton[5].SetActive (true);
			de_nuke_LockedButton[5].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level7") == 1) {
			de_nuke_UnLockedButton[6].SetActive (true);
			de_nuke_LockedButton[6].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level8") == 1) {
			de_nuke_UnLockedButton[7].SetActive (true);
			de_nuke_LockedButton[7].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level9") == 1) {
			de_nuke_UnLockedButton[8].SetActive (true);
			de_nuke_LockedButton[8].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level10") == 1) {
			de_nuke_UnLockedButton[9].SetActive (true);
			de_nuke_LockedButton[9].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level11") == 1) {
			de_nuke_UnLockedButton[10].SetActive (true);
			de_nuke_LockedButton[10].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level12") == 1) {
			de_nuke_UnLockedButton[11].SetActive (true);
			de_nuke_LockedButton[11].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level13") == 1) {
			de_nuke_UnLockedButton[12].SetActive (true);
			de_nuke_LockedButton[12].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level14") == 1) {
			de_nuke_UnLockedButton[13].SetActive (true);
			de_nuke_LockedButton[13].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level15") == 1) {
			de_nuke_UnLockedButton[14].SetActive (true);
			de_nuke_LockedButton[14].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("nuke_Level16") == 1) {
			de_nuke_UnLockedButton[15].SetActive (true);
			de_nuke_LockedButton[15].SetActive (false);
		}
	}
	/// <summary>
	/// Button names map to a zero-based SelectLevel pref, so "LevelSelection1" stores 0 and
	/// "LevelSelection16" stores 15. Every level button goes through the same coroutine, which
	/// loads loadedLevelName, so SelectLevel is the only thing that differs between them. Names
	/// other than these and "Back" match no case and do nothing.
	/// </summary>
	public void BtnController(string btnName){
		switch (btnName){

		case "LevelSelection1":
			// The pref is written before the coroutine starts, so it is already stored when the
			// scene load begins two seconds later.
			PlayerPrefs.SetInt("SelectLevel",0);
			StartCoroutine (showAdsLevel ());
			break;
		
		case "LevelSelection2":
					PlayerPrefs.SetInt("SelectLevel",1);
				StartCoroutine (showAdsLevel ());
				break;

		case "LevelSelection3":
					PlayerPrefs.SetInt("SelectLevel",2);
				StartCoroutine (showAdsLevel ());
				break;

		case "LevelSelection4":
					PlayerPrefs.SetInt("SelectLevel",3);
				StartCoroutine (showAdsLevel ());
				break;


		case "LevelSelection5":
					PlayerPrefs.SetInt("SelectLevel",4);
				StartCoroutine (showAdsLevel ());
				break;


		case "LevelSelection6":
					PlayerPrefs.SetInt("SelectLevel",5);
				StartCoroutine (showAdsLevel ());
				break;

		case "LevelSelection7":
					PlayerPrefs.SetInt("SelectLevel",6);
				StartCoroutine (showAdsLevel ());
				break;

		case "LevelSelection8":
					PlayerPrefs.SetInt("SelectLevel",7);
				StartCoroutine (showAdsLevel ());
				break;
		
		case "LevelSelection9":
					PlayerPrefs.SetInt("SelectLevel",8);
				StartCoroutine (showAdsLevel ());
				break;

		case "LevelSelection10":
					PlayerPrefs.SetInt("SelectLevel",9);
				StartCoroutine (showAdsLevel ());
				break;
		
		case "LevelSelection11":
					PlayerPrefs.SetInt("SelectLevel",10);
				StartCoroutine (showAdsLevel ());
				break;
		
		case "LevelSelection12":
					PlayerPrefs.SetInt("SelectLevel",11);
				StartCoroutine (showAdsLevel ());
				break;
		
		case "LevelSelection13":
					PlayerPrefs.SetInt("SelectLevel",12);
				StartCoroutine (showAdsLevel ());
				break;
		
		case "LevelSelection14":
					PlayerPrefs.SetInt("SelectLevel",13);
				StartCoroutine (showAdsLevel ());
				break;
		
		case "LevelSelection15":
					PlayerPrefs.SetInt("SelectLevel",14);
				StartCoroutine (showAdsLevel ());
				break;

		case "LevelSelection16":
					PlayerPrefs.SetInt("SelectLevel",15);
				StartCoroutine (showAdsLevel ());
				break;
		// Swaps back to the menu panel inside this scene instead of loading one, and records
		// FromLevel as 1.
		case "Back":
			ButtonClick ();
			menuObj.SetActive (true);
			levelObj.SetActive (false);
			PlayerPrefs.SetInt("FromLevel",1);
			break;
		}
	}
	/// <summary>
	/// Plays the click, shows the loading panel, then waits 1.5 and 0.5 seconds of scaled time, two
	/// seconds in all. It then hides the level panel and loads loadedLevelName asynchronously. That
	/// is the same string Update matched against, so the scene loaded is the map name itself, such
	/// as "Only_de_dust".
	/// </summary>
	IEnumerator showAdsLevel(){
		ButtonClick ();
		loading.SetActive (true);
		yield return new WaitForSeconds(1.5F);
			yield return new WaitForSeconds(0.5F); 
		levelObj.SetActive (false);
		Application.LoadLevelAsync(PlayerSelection_Script.loadedLevelName);
	}
	/// <summary>
	/// Unlike the "Back" case in BtnController, this leaves the scene and loads "Menu"
	/// synchronously.
	/// </summary>
	public void Back(){
		ButtonClick ();
		Application.LoadLevel ("Menu");
	}
	/// <summary>
	/// Sets keys "Level2" through "LevelN" to 1, where N is the length of the aztec unlocked array,
	/// inclusive. With 16 buttons that writes 15 keys. These keys carry no map prefix, so the map
	/// handlers above read different keys.
	/// </summary>
	void Level_Locked_UnLocked (){
		for(int i= 2; i<=de_aztec_UnLockedButton.Length;i++){
			PlayerPrefs.SetInt("Level"+i,1);
		}
	}
	/// <summary>
	/// Only plays the click sound, and only when the "sound" pref is exactly 1. No ad calls are
	/// made here.
	/// </summary>
	public void ButtonClick () {
		if (PlayerPrefs.GetInt("sound") == 1) {
					btnSound.Play(); }
			}
}
