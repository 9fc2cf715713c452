/*
 * Runs a shop screen where coins saved in PlayerPrefs buy weapons and health upgrades, and a
 * rewarded video adds coins. Start fills each label from the saved purchase flags, and Update
 * shows the weapon or health panel according to the static IsHealth flag. The purchase methods
 * deduct coins, set the flags and disable the pressed button. Button handlers go through
 * ButtonClick, which messages an object named admob and plays a click sound. The video path keeps
 * the bonus in cashAdded until the show callback pays it out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;
public class WeaponCaches : MonoBehaviour
{


	/// <summary>
	/// Panels switched by the handlers; Update keeps exactly one of gos_WeaponSystem and
	/// gos_HealthSystem active every frame.
	/// </summary>
	public GameObject gos_Menu,gos_WeaponSystem, gos_HealthSystem, AttachmentSystem, SceneSelection, WeapoSelection, Loading, gos_Cong, gos_VideoNotAvaiable;
	public Text buyAlert;
	/// <summary>
	/// Static, so the chosen tab is shared by every instance and kept across scene loads.
	/// </summary>
	public static bool IsHealth;
	public int WeaponIndex;
	public int HealthIndex;
	public  Text[] HealthText;
	public  Text[] WeaponText;
	public Text TotalCoins;
	/// <summary>
	/// Indexed in step with WeaponText, and HealthPrice with HealthText; Start reads one price per
	/// label, so each price array must be at least as long as its text array.
	/// </summary>
	public int[] WeaponPrice;
	public int[] HealthPrice;
	public AudioSource btnSound;
	/// <summary>
	/// Bonus from the last WatchVideo call, held until HandleShowResult reports a finished video.
	/// </summary>
	int cashAdded;
	private string zoneId = "rewardedVideo";
	void Start()
	{
		// PlayerPrefs.GetInt returns 0 for an unset key, so every item counts as unpurchased until
		// its flag is written.
		for (int i = 0; i < WeaponText.Length; i++)
		{
			// Weapons 0 and 1 are written as purchased on every start, so they never show a price.
			if (i == 0 || i == 1)
			{
				PlayerPrefs.SetInt("isWeapon" + i + "Purchased", 1);
				WeaponText[i].text = "Free";
			}
			else if (PlayerPrefs.GetInt("isWeapon" + i + "Purchased") == 1)
			{
				WeaponText[i].text = "Purchased";
			}
			else
			{
				WeaponText[i].text = WeaponPrice[i].ToString();
			}
		}
		// Health items have no free tier; each one shows its price until it is bought.
		for (int i = 0; i < HealthText.Length; i++)
		{
			if (PlayerPrefs.GetInt("isHealth" + i + "Purchased") == 1)
			{
				HealthText[i].text = "Purchased";
			}
			else
			{
				HealthText[i].text = HealthPrice[i].ToString();
			}
		}


	}



	void Update()
	{

		// Runs every frame, so a panel activated elsewhere is switched back to match IsHealth on
		// the next frame.
		if (IsHealth)
		{
			gos_WeaponSystem.SetActive(false);
			gos_HealthSystem.SetActive(true);
		}
		else
		{
			gos_WeaponSystem.SetActive(true);
			gos_HealthSystem.SetActive(false);
		}
	}
	public void BtnNext()
	{
		ButtonClick();
		StartCoroutine(showAds());
	}
	/// <summary>
	/// Shows the loading panel for 1.5 seconds of scaled time before scene selection; if the object
	/// is disabled during the wait, the coroutine stops and scene selection never appears.
	/// </summary>
	IEnumerator showAds()
	{
		WeapoSelection.SetActive(false);
		Loading.SetActive(true);	
		yield return new WaitForSeconds(1.5f);
		Loading.SetActive(false);
		SceneSelection.SetActive(true);
	}
	public void Btn_Controller(string btnName)
	{

		// Health and Weapon both flip IsHealth rather than set it, so pressing the tab that is
		// already shown switches to the other panel.
		if (btnName == "Health")
		{
			ButtonClick();
			IsHealth = !IsHealth;
		}

		if (btnName == "Weapon")
		{
			ButtonClick();
			IsHealth = !IsHealth;
		}

		if (btnName == "Back")
		{
			ButtonClick();
			// Needs an active object named admob; if Find returns null, this line throws and the
			// panels below are never switched back to the menu.
			GameObject.Find("admob").SendMessage("RequestInterstitial");
			GameObject.Find("admob").SendMessage("ShowInterstitial");
			SceneSelection.SetActive(false);
			WeapoSelection.SetActive(false);
			gos_Menu.gameObject.SetActive(true);
		}


	}

	public void PurchaseWeapons(string btnWeaponIndex)
	{
		// Captured first because this is the button that gets disabled after a successful
		// purchase.
		GameObject currentSelectedButton = EventSystem.current.currentSelectedGameObject;
		// int.Parse throws a FormatException on non-numeric text; indices outside 0 to 6 match no
		// case and do nothing.
		WeaponIndex = int.Parse(btnWeaponIndex);
		Debug.Log("Weapon Index:" + WeaponIndex);
		switch (WeaponIndex)
		{
			// Weapon 0 is free, so selecting it changes nothing, not even the equipped Gun.
			case 0:
				break;
			case 1:
				// Each case repeats one flow: an owned item is skipped silently; otherwise, when
				// coins suffice, the price is deducted (500 coins minus a price of 300 leaves
				// 200), and the item is marked owned, set as Gun, relabelled, and its button
				// disabled.
				if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
				{
					if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
						PlayerPrefs.SetInt("Gun", WeaponIndex);
						WeaponText[WeaponIndex].text = "Purchased";
						Invoke("HideAlert", 1f);
						FindButtonClickedName(currentSelectedButton);
					}
					else
					{
						// On a shortfall, coins and flags stay untouched and only the alert shows
						// for one second.
						buyAlert.text = "Not Enough Cash!";
						Invoke("HideAlert", 1f);
					}
				}

				break;
			case 2:
				if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
				{
					if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt("Gun", WeaponIndex);
						PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
						WeaponText[WeaponIndex].text = "Purchased";
						Invoke("HideAlert", 1f);
						FindButtonClickedName(currentSelectedButton);
					}
					else
					{
						buyAlert.text = "Not Enough Cash!";
						Invoke("HideAlert", 1f);
					}
				}

				break;
			case 3:
				if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
				{
					if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt("Gun", WeaponIndex);
						PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
						WeaponText[WeaponIndex].text = "Purchased";
						FindButtonClickedName(currentSelectedButton);
						Invoke("HideAlert", 1f);
					}
					else
					{
						buyAlert.text = "Not Enough Cash!";
						Invoke("HideAlert", 1f);

					}
				}

				break;
			case 4:
				if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
				{
					if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt("Gun", WeaponIndex);
						PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
						WeaponText[WeaponIndex].text = "Purchased";
						FindButtonClickedName(currentSelectedButton);
						Invoke("HideAlert", 1f);
					}
					else
					{
						buyAlert.text = "Not Enough Cash!";
						Invoke("HideAlert", 1f);

					}
				}

				break;
			case 5:
				if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
				{
					if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt("Gun", WeaponIndex);
						PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
						WeaponText[WeaponIndex].text = "Purchased";
						FindButtonClickedName(currentSelectedButton);
						Invoke("HideAlert", 1f);
					}
					else
					{
						buyAlert.text = "Not Enough Cash!";
						Invoke("HideAlert", 1f);
						
					}
				}


				break;
			case 6:
				if (PlayerPrefs.GetInt("isWeapon" + WeaponIndex + "Purchased") == 0)
				{
					if (PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex])
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - WeaponPrice[WeaponIndex]);
						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt("Gun", WeaponIndex);
						PlayerPrefs.SetInt("isWeapon" + WeaponIndex + "Purchased", 1);
						WeaponText[WeaponIndex].text = "Purchased";
						FindButtonClickedName(currentSelectedButton);
						Invoke("HideAlert", 1f);
					}
					else
					{
						buyAlert.text = "Not Enough Cash!";
						Invoke("HideAlert", 1f);
					}
				}

				break;
		}
	}
	/// <summary>
	/// Follows the same flow as PurchaseWeapons for three health tiers, but adds to the saved
	/// Health value instead of setting an equipped item.
	/// </summary>
	public void PurchaseHealths(string btnHealthIndex)
	{
		GameObject currentSelectedButton = EventSystem.current.currentSelectedGameObject;
		this.HealthIndex = int.Parse(btnHealthIndex);
		Debug.Log("Health Index:" + HealthIndex);
		switch (this.HealthIndex)
		{
			case 0:
				// Each tier can be bought once, so buying all three raises the saved Health by 90
				// in total.
				if (PlayerPrefs.GetInt("isHealth" + HealthIndex + "Purchased") == 0)
				{
					if (PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex])
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - HealthPrice[HealthIndex]);
						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt("isHealth" + HealthIndex + "Purchased", 1);
						// Adds 10, as tiers 1 and 2 add 30 and 50.
						PlayerPrefs.SetInt("Health", PlayerPrefs.GetInt("Health") + 10);
						HealthText[HealthIndex].text = "Purchased";
						Invoke("HideAlert", 1f);
						FindButtonClickedName(currentSelectedButton);
					}
					else
					{
						buyAlert.text = "Not Enough Cash!";
						Invoke("HideAlert", 1f);
					}
				}


				break;
			case 1:
				if (PlayerPrefs.GetInt("isHealth" + HealthIndex + "Purchased") == 0)
				{
					if (PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex])
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - HealthPrice[HealthIndex]);
						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt("isHealth" + HealthIndex + "Purchased", 1);
						PlayerPrefs.SetInt("Health", PlayerPrefs.GetInt("Health") + 30);
						HealthText[HealthIndex].text = "Purchased";
						Invoke("HideAlert", 1f);
						FindButtonClickedName(currentSelectedButton);
					}
					else
					{
						buyAlert.text = "Not Enough Cash!";
						Invoke("HideAlert", 1f);
					}
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt("isHealth" + HealthIndex + "Purchased") == 0)
				{
					if (PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex])
					{
						PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - HealthPrice[HealthIndex]);
						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt("Health", PlayerPrefs.GetInt("Health") + 50);
						PlayerPrefs.SetInt("isHealth" + HealthIndex + "Purchased", 1);
						HealthText[HealthIndex].text = "Purchased";
						Invoke("HideAlert", 1f);
						FindButtonClickedName(currentSelectedButton);
					}
					else
					{
						buyAlert.text = "Not Enough Cash!";
						Invoke("HideAlert", 1f);
					}
				}


				break;
		}

	}
	/// <summary>
	/// Each purchase queues its own one-second call, so the first timer can clear a newer message
	/// early: presses 0.5 seconds apart leave the second message up for only 0.5 seconds.
	/// </summary>
	void HideAlert()
	{
		buyAlert.text = string.Empty;
	}
	/// <summary>
	/// Disables only the Button component, so the object stays visible but stops reacting to
	/// clicks; the button name must be unique, because the lookup goes through GameObject.Find.
	/// </summary>
	void FindButtonClickedName(GameObject go)
	{
		if (go != null)
		{
			GameObject.Find(go.name).GetComponent<Button>().enabled = false;
			Debug.Log("Clicked on : " + go.name);
		}
		else
		{
			Debug.Log("currentSelectedGameObject is null");
		}
	}
	/// <summary>
	/// Stores the parsed bonus before showing the video, since the result arrives later through
	/// HandleShowResult.
	/// </summary>
	public void WatchVideo(string bonusPoints)
	{
		ButtonClick();
		cashAdded = int.Parse(bonusPoints);
		// An empty id is passed to Show as null rather than as an empty string.
		if (string.IsNullOrEmpty(zoneId)) { zoneId = null; }
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show(zoneId, options);
	}
	void HandleShowResult(ShowResult result)
	{
		// Skipped and Failed both lead to the not-available panel; only a fully watched video pays
		// out.
		if (result == ShowResult.Finished)
		{
			adReward();
		}
		else
		{
			VideoNotShow();
		}
	}
	public void adReward()
	{
		// Adds the stored bonus, so 250 coins plus a bonus of 100 saves 350; a direct call without
		// a video reuses the last bonus, or 0 if none was set.
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + cashAdded);
		TotalCoins.text = PlayerPrefs.GetInt("TotalCoins").ToString();
		Congratulaion();
	}

	public void VideoNotShow()
	{
		gos_VideoNotAvaiable.SetActive(true);
	}
	public void VideoNotShowClose()
	{
		ButtonClick();
		gos_VideoNotAvaiable.SetActive(false);
	}
	public void Congratulaion()
	{
		gos_Cong.SetActive(true);
	}
	public void CloseDialogue()
	{
		ButtonClick();
		gos_Cong.SetActive(false);
	}


	/// <summary>
	/// Shared by the button handlers: it messages admob to show an interstitial and then request
	/// the next one, and plays the click sound only when the saved sound flag is 1, so an unset
	/// flag stays silent.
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

}
