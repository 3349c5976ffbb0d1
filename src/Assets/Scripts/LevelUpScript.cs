/*
 * When this object is enabled, it hides the kitchen and shop, shows the game room, and displays
 * the finished day and score. It then stores that score on the GameManager, advances the day and
 * saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUpScript : MonoBehaviour {

    public GameObject Day, levelUpscores;
    private GameManager Gamescript;
    private LoadData LoadDataScript;

    private void OnEnable()
    {
        Gamescript = GameObject.Find("World").GetComponent<GameManager>();
        Gamescript.KitchenRoom.SetActive(false);
        Gamescript.ShopPage.SetActive(false);
        Gamescript.GameRoom.SetActive(true);

        Day.GetComponent<Text>().text = "" + GameMain.day;
        levelUpscores.GetComponent<Text>().text = "" + GameMain.score;
        Gamescript.scoretaken = GameMain.score;

        // The day is advanced after it is displayed, so the screen shows the day just finished
        // while the save written next holds the following day.
        GameMain.day++;

        LoadDataScript = GameObject.Find("World").GetComponent<LoadData>();
        LoadDataScript.SaveData();
    }
}
