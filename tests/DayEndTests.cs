/*
 * Plays whole days through the Game helper to check how a day ends: a reached goal opens the
 * level-up page, a missed goal opens the game-over page, each day number has its own goal, and
 * Escape pauses the day. Each test writes a save with Game.Save, starts the day with Continue
 * (load) or Play, lets time pass with wait commands and serves customers with Game.Serve. It then
 * reads texts, the save file and the ad plug-in's flags.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class DayEndTests
{
    [Fact]
    public void AMetGoalShowsLevelUpAndItsButtonStartsTheNextDay()
    {
        // Save(0, 2) starts day 2 with no cash, and day 2's goal is 100, so the two customers
        // served here are expected to reach it.
        using (var game = new Game(Game.Save(0, 2)))
        {
            game.Run("click load", "wait 8");
            Assert.True(admob.Admob.Instance().bannerShown);
            game.Serve("customer1(Clone)", "money3");
            game.Serve("customer2(Clone)", "money2");
            game.Run("wait 1");
            Assert.True(game.Active("LevelUpPage"));
            Assert.Equal("2", game.Text("LevelUpPage/day"));
            Assert.Equal(game.Text("CashBox/cash"), game.Text("LevelUpPage/cash"));
            // The save already holds the following day while the page is showing, before next day
            // is clicked.
            Assert.Contains("\"days\":3", File.ReadAllText(game.SavePath));
            game.Run("click next day");
            Assert.Contains("ad: interstitial shown", game.Lines);
            game.Run("wait 0.1");
            Assert.False(game.Active("LevelUpPage"));
            Assert.Equal("3", game.Text("day number"));
            Assert.Equal("0/200", game.Text("GoalBox/goal"));
            // An x scale of 1.4 is what the time bar is expected to read right after a day starts,
            // before it begins to shrink.
            Assert.Equal(1.4f, game.Get<Transform>("timeBar").localScale.x, 2);
            Assert.Equal(GameObject.Find("at kitchen").transform.position, game.Get<Transform>("hero").position);
            // The interstitial that was just shown is expected to be loaded again, ready for the
            // next break.
            Assert.True(admob.Admob.Instance().interstitialLoaded);
            game.Run("wait 8");
            Assert.True(game.Active("customer3(Clone)"));
            Assert.Equal(0, Engine.Exceptions);
        }
    }

    [Fact]
    public void AMissedGoalShowsGameOverRestoresTheCashAndRetries()
    {
        // Day 5 with 100 cash: after 95 seconds three customers are expected, and serving all
        // three still falls short of 500.
        using (var game = new Game(Game.Save(100, 5)))
        {
            game.Run("click load", "wait 95");
            Assert.Equal(3, game.Manager.custCount);
            game.Serve("customer1(Clone)", "money3");
            game.Serve("customer2(Clone)", "money2");
            game.Serve("customer3(Clone)", "money1");
            game.Run("wait 1");
            Assert.True(game.Active("GameoverPage"));
            Assert.Equal("5", game.Text("GameoverPage/day"));
            Assert.Equal(game.Manager.goalscore + "/500", game.Text("GameoverPage/goal"));
            // Cash earned on the failed day is dropped, so the score is back to the 100 from the
            // save.
            Assert.Equal(100, GameMain.score);
            game.Run("click retry", "wait 0.1");
            Assert.Contains("ad: interstitial shown", game.Lines);
            Assert.Equal("5", game.Text("day number"));
            Assert.Equal("0/500", game.Text("GoalBox/goal"));
            game.Run("wait 8");
            Assert.True(game.Active("customer4(Clone)"));
        }
    }

    [Fact]
    public void EachDayHasItsGoal()
    {
        // Parallel arrays: goals[i] is the goal expected on days[i]; for example, day 9 expects
        // 0/990.
        var goals = new[] { 50, 100, 200, 300, 500, 660, 990, 1300, 1950, 2400 };
        var days = new[] { 1, 2, 3, 4, 5, 6, 9, 10, 15, 16 };
        for (int i = 0; i < days.Length; i++)
            using (var game = new Game(Game.Save(0, days[i])))
            {
                // A day-1 save keeps Continue hidden, so day 1 has to be started with Play.
                game.Run(days[i] == 1 ? "click playbtn" : "click load", "wait 0.1");
                Assert.Equal("0/" + goals[i], game.Text("GoalBox/goal"));
            }
    }

    [Fact]
    public void EscapePausesAndAsksNoGoesOnYesReturnsToTheMenu()
    {
        using (var game = new Game(Game.Save(0, 2)))
        {
            game.Run("click load", "wait 8", "key escape");
            Assert.True(game.Active("ExitMsg"));
            // With ExitMsg up, five more seconds leave the time bar unchanged, so the day's clock
            // is stopped while the question is open.
            float bar = game.Get<Transform>("timeBar").localScale.x;
            game.Run("wait 5");
            Assert.Equal(bar, game.Get<Transform>("timeBar").localScale.x);
            game.Run("click no", "wait 5");
            Assert.False(game.Active("ExitMsg"));
            Assert.True(game.Get<Transform>("timeBar").localScale.x < bar);
            game.Run("key escape", "click yes");
            // Yes takes effect at once (the banner is removed and the customer is gone), while the
            // menu scene appears only after the next wait lets the frame end.
            Assert.False(admob.Admob.Instance().bannerShown);
            Assert.False(game.Active("customer1(Clone)"));
            game.Run("wait 0.1");
            Assert.True(game.Active("menu bg"));
            Assert.Equal(0, Engine.Exceptions);
        }
    }
}
