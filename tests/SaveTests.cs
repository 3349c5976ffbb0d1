/*
 * Calls LoadData's SaveData and Load directly on the menu's menu bg object. It checks that score,
 * day and shop flags round-trip through the file, and that an unreadable file changes nothing. The
 * assembly attribute turns off parallel runs, because every test shares GameMain's static fields,
 * the Admob instance, Engine.Output and the PERSISTENT_DATA_PATH variable.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveTests
{
    [Fact]
    public void SaveThenLoadRestoresScoreDayAndPurchases()
    {
        using (var game = new Game())
        {
            var data = GameObject.Find("menu bg").GetComponent<LoadData>();
            GameMain.score = 250;
            GameMain.day = 3;
            GameMain.shopflag = new[] { 0, 1, 0, 0, 0, 0, 1, 0 };
            data.SaveData();
            // The values are cleared before Load, so matching values afterwards can only have come
            // from the file.
            GameMain.score = 0;
            GameMain.day = 1;
            GameMain.shopflag = new int[8];
            data.Load();
            Assert.Equal(250, GameMain.score);
            Assert.Equal(3, GameMain.day);
            Assert.Equal(new[] { 0, 1, 0, 0, 0, 0, 1, 0 }, GameMain.shopflag);
            Assert.Contains("\"days\":3", File.ReadAllText(game.SavePath));
        }
    }

    [Fact]
    public void DamagedSaveLeavesTheValuesAsTheyWere()
    {
        using (var game = new Game())
        {
            // The broken text is written after the menu has started, so only this explicit Load
            // reads it.
            File.WriteAllText(game.SavePath, "not json {");
            GameMain.score = 40;
            GameMain.day = 2;
            GameObject.Find("menu bg").GetComponent<LoadData>().Load();
            Assert.Equal(40, GameMain.score);
            Assert.Equal(2, GameMain.day);
        }
    }
}
