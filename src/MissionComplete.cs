/*
 * Awards coins when the mission-complete screen is enabled and advances the saved level. The bonus
 * depends on the SelectLevel preference, plus a time bonus for levels 0 to 5, and is added to
 * TotalCoins. Then SelectLevel is incremented and an unlock flag is set for the map named in
 * PlayerSelection_Script.loadedLevelName. The static fields expose the amounts from the latest
 * enable.
 */
using UnityEngine;

public class MissionComplete : MonoBehaviour {
	public GameObject doubleCoins;
	/// <summary>
	/// Reset to 0 on each enable, so a SelectLevel outside 0 to 15 leaves it at 0 and adds no
	/// coins.
	/// </summary>
	public static int missionCompleteBonus;
	public static int timeBonus;
	void OnEnable()
	{
		missionCompleteBonus = 0;
		// The cast applies before the division, so this is integer division: a timeCount of 95.7
		// becomes 95, which gives 9.
		timeBonus = (int)GameController.timeCount/10;

		// Levels 0 and 1 give 20, then 10 more per level up to 60 at level 5; these six levels
		// also add timeBonus. Example: level 2 with a timeBonus of 9 adds 39.
		if (PlayerPrefs.GetInt ("SelectLevel") == 0) {
			missionCompleteBonus = 20;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus+timeBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 1) {
			missionCompleteBonus = 20;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus+timeBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 2) {
			missionCompleteBonus = 30;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus+timeBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 3) {
			missionCompleteBonus = 40;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus+timeBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 4) {
			missionCompleteBonus = 50;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus+timeBonus);
		}else if (PlayerPrefs.GetInt ("SelectLevel") == 5) {
			missionCompleteBonus = 60;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus+timeBonus);
		}
		
		else if (PlayerPrefs.GetInt ("SelectLevel") == 6) {
			// From level 6 the payout is missionCompleteBonus alone: 70, 80, 90 and 100, then 150
			// for levels 10 to 15.
			missionCompleteBonus = 70;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") ==7) {
			missionCompleteBonus = 80;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 8) {
			missionCompleteBonus = 90;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 9) {
			missionCompleteBonus = 100;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}

		else if (PlayerPrefs.GetInt ("SelectLevel") == 10) {
			missionCompleteBonus = 150;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 11) {
			missionCompleteBonus = 150;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 12) {
			missionCompleteBonus = 150;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 13) {
			missionCompleteBonus = 150;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 14) {
			missionCompleteBonus = 150;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 15) {
			missionCompleteBonus = 150;	
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}

		// A value of 16 or more is left unchanged; 15 becomes 16.
		if (PlayerPrefs.GetInt ("SelectLevel") < 16) {
			PlayerPrefs.SetInt ("SelectLevel", PlayerPrefs.GetInt ("SelectLevel") + 1);
			Debug.Log (PlayerPrefs.GetInt ("SelectLevel"));

			// The flag key uses the new SelectLevel plus one. Example: finishing level 0 on the
			// city map sets SelectLevel to 1 and city_Level2 to 1. A map name matching none of
			// these four sets no flag.
			if (PlayerSelection_Script.loadedLevelName == "Only_de_aztec")
				PlayerPrefs.SetInt ("aztec_Level" + (PlayerPrefs.GetInt ("SelectLevel") + 1), 1);
			

			if (PlayerSelection_Script.loadedLevelName == "Only_de_city") {
				PlayerPrefs.SetInt ("city_Level" + (PlayerPrefs.GetInt ("SelectLevel") + 1), 1);
				Debug.Log (PlayerSelection_Script.loadedLevelName + " :SelectLevel :" + PlayerPrefs.GetInt ("SelectLevel") + "city_Level :" + PlayerPrefs.GetInt("city_Level2")+"Valie"+PlayerPrefs.GetInt("city_Level" + (PlayerPrefs.GetInt ("SelectLevel") + 1)));
			}
			if (PlayerSelection_Script.loadedLevelName == "Only_de_dust")
				PlayerPrefs.SetInt ("dust_Level" + (PlayerPrefs.GetInt ("SelectLevel") + 1), 1);
			if (PlayerSelection_Script.loadedLevelName == "Only_de_nuke")
				PlayerPrefs.SetInt ("nuke_Level" + (PlayerPrefs.GetInt ("SelectLevel") + 1), 1);
		}

	}
}
