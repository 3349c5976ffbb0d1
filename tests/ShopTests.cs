/*
 * Checks the shop page opened from the game room: buying with a press and release, refusing a
 * repeat or unaffordable buy, staying shut while paused, and how bought items reach the orders,
 * the kitchen shelf and the save. Purchases show up in GameMain.score, GameMain.shopflag, each
 * box's mark and item, GameManager.Burgercnt and the BurgerTypes lists.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    [Fact]
    public void AnAffordableItemIsBoughtOnceAndCloseReturns()
    {
        // The save owns box7, so its mark shows at once; box2 costs 250 of the 300.
        using (var game = new Game(Game.Save(300, 2, 0, 0, 0, 0, 0, 0, 1)))
        {
            game.Run("click load", "click shopbtn");
            Assert.Equal("300", game.Text("ShopPage/cash"));
            Assert.Equal("250", game.Text("box2/price"));
            Assert.True(game.Get<Image>("box7/mark").enabled);
            Assert.False(game.Get<Image>("box2/mark").enabled);
            float scale = game.Get<Transform>("box2/item").localScale.x;
            // A press enlarges the box's item, and the release buys it: 300 - 250 leaves 50, and
            // shopflag[1] becomes 1.
            game.Run("press box2");
            Assert.True(game.Get<Transform>("box2/item").localScale.x > scale);
            game.Run("release");
            Assert.Equal(50, GameMain.score);
            Assert.True(game.Get<Image>("box2/mark").enabled);
            Assert.Equal(1, GameMain.shopflag[1]);
            // Clicking the owned box2 charges nothing more, and box1 is not bought with 50 left;
            // its item is dimmed to alpha 0.3.
            game.Run("click box2", "click box1");
            Assert.Equal(50, GameMain.score);
            Assert.Equal(0, GameMain.shopflag[0]);
            Assert.Equal(0.3f, game.Get<Image>("box1/item").color.a);
            game.Run("click close");
            Assert.False(game.Active("ShopPage"));
            Assert.True(game.Active("shopbtn"));
        }
    }

    [Fact]
    public void TheShopDoesNotOpenWhileTheGameIsPaused()
    {
        using (var game = new Game(Game.Save(300, 2)))
        {
            // Escape pauses the game first, so the shop button does nothing.
            game.Run("click load", "key escape", "click shopbtn");
            Assert.False(game.Active("ShopPage"));
        }
    }

    [Fact]
    public void ABoughtBurgerJoinsTheOrdersAndTheShelf()
    {
        using (var game = new Game(Game.Save(2000, 2)))
        {
            // Buying the four burger boxes grows Burgercnt to eight entries, 0 to 7, and puts bun5
            // to bun8 on the shelf.
            game.Run("click load", "click shopbtn", "click box1", "click box2", "click box3", "click box4", "click close");
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, game.Manager.Burgercnt);
            game.Run("click kitchendoor", "wait 6");
            Assert.True(game.Active("shelf/bun5") && game.Active("shelf/bun8"));
        }
    }

    [Fact]
    public void ABoughtDrinkOrSauceJoinsTheOrdersAndTheShelf()
    {
        using (var game = new Game(Game.Save(2000, 8)))
        {
            game.Run("click load", "click shopbtn", "click box5", "click box6", "click box7", "click box8", "click close");
            game.Run("click kitchendoor", "wait 6");
            foreach (var item in new[] { "ketchup2", "cola2", "fries", "coffee" }) Assert.True(game.Active("shelf/" + item));
            var orders = game.Orders;
            // AddingItems is called many times so that the new values 2 and 3 turn up at least
            // once in both DrintItem and SauseItem.
            for (int i = 0; i < 200; i++) orders.AddingItems();
            Assert.Contains(3, orders.DrintItem);
            Assert.Contains(2, orders.DrintItem);
            Assert.Contains(3, orders.SauseItem);
            Assert.Contains(2, orders.SauseItem);
        }
    }

    [Fact]
    public void PurchasesAreSavedAtTheNextLevelUpAndComeBackWithContinue()
    {
        using (var game = new Game(Game.Save(300, 2)))
        {
            game.Run("click load", "click shopbtn", "click box5", "click close");
            game.Run("wait 8");
            game.Serve("customer1(Clone)", "money3");
            game.Serve("customer2(Clone)", "money2");
            game.Run("wait 1");
            Assert.True(game.Active("LevelUpPage"));
            // The purchase reaches the file only when level-up saves, with shopNum[4] set for
            // box5.
            Assert.Contains("\"shopNum\":[0,0,0,0,1,0,0,0]", System.IO.File.ReadAllText(game.SavePath));
        }
    }
}
