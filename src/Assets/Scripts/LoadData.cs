/*
 * Saves and restores the score, the day count and eight shop flags as JSON in BurgerSave.dat under
 * the persistent data path. Load and SaveData read and write the shared GameMain statics, so
 * callers set or use those values around the calls.
 */
using System.IO;
using UnityEngine;

public class LoadData : MonoBehaviour {

    [System.Serializable]
    class PlayerData
    {
        public int score;
        public int days;
        public int[] shopNum;
    }

    public void Load()
    {
        if (File.Exists(Application.persistentDataPath + "/BurgerSave.dat"))
        {
            PlayerData data;
            try
            {
                // If JsonUtility throws ArgumentException on malformed text, Load returns at once
                // and GameMain keeps the values it already had.
                data = JsonUtility.FromJson<PlayerData>(File.ReadAllText(Application.persistentDataPath + "/BurgerSave.dat"));
            }
            catch (System.ArgumentException)
            {
                return;
            }
            if (data == null)
            {
                return;
            }
            GameMain.score = data.score;
            GameMain.day = data.days;
            // This expects the saved array to hold at least eight entries, as SaveData always
            // writes.
            for (int i = 0; i < 8; i++)
            {
                GameMain.shopflag[i] = data.shopNum[i];
            }
        }
    }

    public void SaveData()
    {
        PlayerData data = new PlayerData();
        data.score = GameMain.score;
        data.days = GameMain.day;
        // The array always has exactly eight entries, the same count that Load copies back.
        data.shopNum = new int[8];
        for (int i = 0; i < 8; i++)
        {
            data.shopNum[i] = GameMain.shopflag[i];
        }
        File.WriteAllText(Application.persistentDataPath + "/BurgerSave.dat", JsonUtility.ToJson(data));
    }
}
