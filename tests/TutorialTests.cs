/*
 * Walks day 1, the tutorial, where an arrow marks each next step, from taking the first order
 * through cooking, serving, collecting and one purchase to the level-up into day 2. ArrowAt checks
 * that the arrow is shown and where it stands. Which arrow positions are expected depends on order
 * 0's Burger, Cheese, Meat and DrinkCount, and steps away from the arrow are ignored.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TutorialTests
{
    /// <summary>
    /// Positions are compared to two decimal places.
    /// </summary>
    static void ArrowAt(Game game, float x, float y)
    {
        Assert.True(game.Active("Arrows"));
        var at = game.Get<Transform>("Arrows").position;
        Assert.Equal(x, at.x, 2);
        Assert.Equal(y, at.y, 2);
    }

    [Fact]
    public void TheArrowsLeadThroughOneOrderAndOnePurchaseToDayTwo()
    {
        using (var game = new Game())
        {
            game.Run("click playbtn", "wait 8");
            ArrowAt(game, 9, 3.5f);
            game.Run("click customer1(Clone)", "wait 4");
            ArrowAt(game, 2, 5.3f);
            game.Run("click kitchendoor", "wait 6");
            var orders = game.Orders;
            // The expected x is picked by the zero-based Burger index; for example, Burger 2
            // expects -3.28.
            ArrowAt(game, new[] { -7.09f, -5.06f, -3.28f, -1.3f }[orders.Burger[0]], 5.54f);
            game.Run("drag shelf/bun" + (orders.Burger[0] + 1) + " plate");
            ArrowAt(game, orders.Cheese[0] == 1 ? -5.3f : -3.32f, 1.83f);
            game.Run("drag shelf/cheese" + orders.Cheese[0] + " plate");
            ArrowAt(game, -1.22f, 0.2f);
            game.Run("drag shelf/onion plate");
            ArrowAt(game, -5.44f, -0.24f);
            game.Run("drag shelf/tomato plate");
            ArrowAt(game, 0.34f, 1.32f);
            game.Run("drag shelf/leaf plate");
            // Meat runs from 1 to 4: meat 1 expects y -1.68, and meats 2 to 4 take their y from
            // the second array.
            ArrowAt(game, new[] { -6.7f, -3.52f, -0.03f, 3.73f }[orders.Meat[0] - 1], orders.Meat[0] == 1 ? -1.68f : new[] { -1.84f, -1.79f, -1.74f }[orders.Meat[0] - 2]);
            game.Run("drag shelf/meat" + orders.Meat[0] + " plate");
            ArrowAt(game, 7.28f, -1.33f);
            game.Run("click makebtn", "wait 2.5");
            bool drink = orders.DrinkCount[0] == 1;
            ArrowAt(game, drink ? 7.1f : 6.77f, drink ? 4.9f : 3.92f);
            game.Run(drink ? "drag shelf/cola1 plate" : "drag shelf/ketchup1 plate");
            ArrowAt(game, 7.8f, -4.23f);
            game.Run("click gobtn");
            ArrowAt(game, 6.6f, 2.2f);
            game.Run("click customer1(Clone)", "wait 4");
            ArrowAt(game, 3.7f, 1.35f);
            // The day started at 0 cash, so 110 is the pay for this first order.
            Assert.Equal(110, GameMain.score);
            game.Run("wait 4", "click money3");
            ArrowAt(game, 8.04f, -2.62f);
            game.Run("click shopbtn");
            ArrowAt(game, -3.66f, -1.77f);
            // Close is ignored while the arrow points at box1, so the page stays open until box1
            // is bought.
            game.Run("click close");
            Assert.True(game.Active("ShopPage"));
            game.Run("click box1");
            ArrowAt(game, 0.4f, -4.6f);
            game.Run("click close");
            Assert.False(game.Active("Arrows"));
            // After 15 more seconds day 1 ends at level-up, and the save already holds day 2.
            game.Run("wait 15");
            Assert.True(game.Active("LevelUpPage"));
            Assert.Equal("1", game.Text("LevelUpPage/day"));
            Assert.Contains("\"days\":2", File.ReadAllText(game.SavePath));
            game.Run("click next day", "wait 0.1");
            Assert.Equal("2", game.Text("day number"));
            Assert.Equal("0/100", game.Text("GoalBox/goal"));
            Assert.Equal(0, Engine.Exceptions);
        }
    }

    [Fact]
    public void OnlyTheStepTheArrowShowsIsTaken()
    {
        using (var game = new Game())
        {
            // The kitchen door does nothing before the order is taken.
            game.Run("click playbtn", "wait 8", "click kitchendoor", "wait 6");
            Assert.False(game.Active("KitchenRoom"));
            game.Run("click customer1(Clone)", "wait 4", "click kitchendoor", "wait 6");
            int bun = game.Orders.Burger[0] + 1;
            // A wrong bun, or the meat before its turn, is not placed; only the bun the arrow
            // points at lands on the plate.
            game.Run("drag shelf/bun" + (bun == 1 ? 2 : 1) + " plate");
            Assert.False(game.Active("plate/bun1"));
            game.Run("drag shelf/meat" + game.Orders.Meat[0] + " plate");
            Assert.False(game.Active("plate/meat1"));
            game.Run("drag shelf/bun" + bun + " plate");
            Assert.True(game.Active("plate/bun1"));
        }
    }
}
