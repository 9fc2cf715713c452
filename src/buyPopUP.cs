/*
 * Confirms a map purchase that PlayerSelection_Script opened after its coin check passed. Yes
 * writes the purchase flag for the current BIKEIndex, subtracts 3000, 5000 or 10000 for indices 1
 * to 3, and returns to the selection screen. No returns without changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyPopUP : MonoBehaviour {
	public GameObject dogSelection;
	public Text dogPriceText;

	/// <summary>
	/// Set by PlayerSelection_Script.purchaseBIKEs to the price of the selected index.
	/// </summary>
	public static int BIKECost;
    public void BtnController(string btnName)
    {
        switch (btnName)
        {
            case "Yes":
                // Example: index 2 with 6000 coins sets isBIKE2Purchased to 1 and leaves 1000
                // coins.
                PlayerPrefs.SetInt("isBIKE" + PlayerSelection_Script.BIKEIndex + "Purchased", 1);
                if (PlayerSelection_Script.BIKEIndex == 1)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 3000);
                }
                if (PlayerSelection_Script.BIKEIndex == 2)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                }
                if (PlayerSelection_Script.BIKEIndex == 3)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 10000);
                }
                Debug.Log("Yes :"+PlayerSelection_Script.BIKEIndex);
                dogSelection.SetActive(true);
                this.gameObject.SetActive(false);

                break;
            case "No":
                dogSelection.SetActive(true);
                this.gameObject.SetActive(false);


                break;
        }
    }
}
