using UnityEngine;

/// <summary>
/// The level's controller. timeCount holds the seconds left and TotalEnemies the enemies, the
/// objects tagged "Flesh", that the level started with; GuiController and MissionComplete read
/// both. When no enemy is left it raises GuiController.missionComplete.
/// </summary>
public class GameController : MonoBehaviour {
	public static float timeCount;
	public static int TotalEnemies;
	public float levelTime;

	void Start () {
		timeCount = levelTime;
		TotalEnemies = GameObject.FindGameObjectsWithTag ("Flesh").Length;
	}

	// The clock stops once the mission is complete or over, and with timeScale 0 while paused.
	void Update () {
		if (GuiController.gameOver || GuiController.missionComplete)
			return;
		timeCount -= Time.deltaTime;
		if (GameObject.FindGameObjectsWithTag ("Flesh").Length == 0)
			GuiController.missionComplete = true;
	}
}
