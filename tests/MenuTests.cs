/*
 * Checks the main menu: what it shows at start, how Play wipes the save and shows an interstitial,
 * how Continue restores the saved day, the help, sound, quit and more-apps buttons, and how an
 * unreadable save is handled. Each test opens a new Game, which writes the given save text into
 * its own folder before the menu starts, so the menu reads that text on start. Assertions read
 * which objects are active, texts, the save file, and the lines that the ad plug-in and the engine
 * print.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuStartsWithTheMenuShowingAndTheBannerAtTheTop()
    {
        using (var game = new Game())
        {
            Assert.True(game.Active("playbtn"));
            Assert.True(game.Active("helpbtn"));
            Assert.True(game.Active("soundoff"));
            Assert.False(game.Active("HelpPage"));
            Assert.False(game.Active("SurePage"));
            // With no save file, the Continue button load is hidden.
            Assert.False(game.Active("load"));
            Assert.True(admob.Admob.Instance().bannerShown);
            Assert.Equal(admob.AdPosition.TOP_CENTER, admob.Admob.Instance().bannerPosition);
            Assert.Equal(0, Engine.Exceptions);
        }
    }

    [Fact]
    public void NewGameResetsTheSaveAndOpensDayOne()
    {
        // Save(250, 3, 0, 1) sets shopNum[1], so one item is owned. Starting and then leaving day
        // 3 first loads an interstitial, so that Play has one to show.
        using (var game = new Game(Game.Save(250, 3, 0, 1)))
        {
            // A day started before loads the interstitial that the new game shows.
            game.Run("click load", "wait 1", "key escape", "click yes", "wait 0.1");
            Assert.True(admob.Admob.Instance().interstitialLoaded);
            game.Run("click playbtn");
            // Play writes exactly Save(0, 1): score 0, day 1 and all eight shop flags cleared.
            Assert.Equal(Game.Save(0, 1), File.ReadAllText(game.SavePath));
            Assert.Contains("ad: interstitial shown", game.Lines);
            Assert.Contains("ad: banner removed", game.Lines);
            game.Run("wait 0.1");
            Assert.Equal("1", game.Text("day number"));
            Assert.Equal("0", game.Text("CashBox/cash"));
            Assert.Equal(0, Engine.Exceptions);
        }
    }

    [Fact]
    public void ContinueOpensTheSavedDayWithItsCashAndPurchases()
    {
        using (var game = new Game(Game.Save(250, 3, 0, 1)))
        {
            game.Run("click load", "wait 1");
            Assert.Equal("3", game.Text("day number"));
            Assert.Equal("250", game.Text("CashBox/cash"));
            Assert.Equal("0/200", game.Text("GoalBox/goal"));
            game.Run("click kitchendoor", "wait 6");
            // Only the second shop flag is set in this save, so the kitchen is expected to show
            // bun6 but not bun5.
            Assert.True(game.Active("shelf/bun6"));
            Assert.False(game.Active("shelf/bun5"));
            Assert.Equal(0, Engine.Exceptions);
        }
        // A day-1 save does not show Continue, even with 250 cash.
        using (var game = new Game(Game.Save(250, 1)))
            Assert.False(game.Active("load"));
    }

    [Fact]
    public void HelpShowsTheHelpPageAndBackReturns()
    {
        using (var game = new Game(Game.Save(0, 2)))
        {
            game.Run("click helpbtn");
            Assert.True(game.Active("HelpPage"));
            Assert.False(game.Active("playbtn"));
            game.Run("click back btn");
            Assert.False(game.Active("HelpPage"));
            Assert.True(game.Active("playbtn"));
            Assert.True(game.Active("load"));
        }
    }

    [Fact]
    public void SoundOffSilencesMusicAndEffectsAndSoundOnTurnsThemBack()
    {
        using (var game = new Game())
        {
            game.Run("click soundoff");
            Assert.False(game.Get<AudioSource>("menu bg").isPlaying);
            Assert.True(game.Active("soundbtn"));
            game.Run("click soundbtn");
            Assert.True(game.Get<AudioSource>("menu bg").isPlaying);
            Assert.True(game.Active("soundoff"));
            // The sound choice carries into the game scene: World's music stays off, and no effect
            // prints a sound: line.
            game.Run("click soundoff", "click playbtn", "wait 8");
            Assert.True(game.Active("customer1(Clone)"));
            Assert.False(game.Get<AudioSource>("World").isPlaying);
            Assert.DoesNotContain(game.Lines, line => line.StartsWith("sound:"));
        }
    }

    [Fact]
    public void EscapeAsksAndYesQuits()
    {
        using (var game = new Game())
        {
            game.Run("key escape");
            Assert.True(game.Active("SurePage"));
            Assert.False(game.Active("playbtn"));
            game.Run("click no");
            Assert.False(game.Active("SurePage"));
            Assert.True(game.Active("playbtn"));
            game.Run("key escape", "click yes");
            Assert.False(admob.Admob.Instance().bannerShown);
            // Yes on SurePage removes the banner and asks the engine to quit.
            Assert.True(Engine.QuitRequested);
        }
    }

    [Fact]
    public void MoreAppsOpensTheStoreLink()
    {
        using (var game = new Game())
        {
            game.Run("click more apps");
            // The store link is not opened in this run; only the printed open url: line can be
            // checked.
            Assert.Contains("open url: " + GameSettings.moreapplink, game.Lines);
        }
    }

    [Fact]
    public void DamagedSaveIsIgnored()
    {
        // The menu reads the broken text on start without throwing, and GameMain.day stays at the
        // 1 that Game set.
        using (var game = new Game("not json {"))
        {
            Assert.Equal(1, GameMain.day);
            Assert.False(game.Active("load"));
            Assert.Equal(0, Engine.Exceptions);
        }
    }
}
