/*
 * When the game-over page is enabled, it returns to the game room and restores the score from the
 * start of the level. It then reloads saved data and shows the day and the goal/target reached.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverScript : MonoBehaviour {

	#pragma warning disable 0168 // variable declared but not used.
	#pragma warning disable 0219 // variable assigned but not used.
	public GameObject Day;
	public GameObject Gameoverscores;

	private GameManager Gamescript;
	private LoadData LoadDataScript;
	// Use this for initialization
	void OnEnable () {
		Gamescript = GameObject.Find("World").GetComponent<GameManager>();
		Gamescript.KitchenRoom.SetActive(false);
		Gamescript.ShopPage.SetActive (false);
		Gamescript.GameRoom.SetActive (true);
		GameMain.score = Gamescript.scoretaken;

		LoadDataScript = GameObject.Find ("World").GetComponent<LoadData> ();
		LoadDataScript.Load ();

		Day.GetComponent<Text> ().text = "" + GameMain.day;
		Gameoverscores.GetComponent<Text> ().text = Gamescript.goalscore + "/" + Gamescript.targetscore;
	}
	


}
