/*
 * Checks a day's service step by step: customers entering and taking places, a clicked customer's
 * order bubble, the kitchen HUD ticking items dropped on the plate, the two-second cook, the drink
 * and sauce stage, and payment when the tray is served. Most tests start through Day, take the
 * first customer's order with TakeFirstOrder, and then either drive the kitchen by hand or call
 * Game.CookOrder. The expected sprite names come from the BurgerTypes arrays for order 0 and from
 * the HUD items that Game.HudItems reads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ServingTests
{
    /// <summary>
    /// The first customer spawned is cloned under this name; later ones are customer2(Clone),
    /// customer3(Clone) and so on.
    /// </summary>
    const string First = "customer1(Clone)";

    /// <summary>
    /// Every day starts with 200 cash, so a paid order shows as 200 plus the pay. Shop flags are
    /// padded to eight by Game.Save. Continue is clicked but no time passes, and the caller
    /// disposes the returned game.
    /// </summary>
    static Game Day(int day, params int[] shop)
    {
        var game = new Game(Game.Save(200, day, shop));
        game.Run("click load");
        return game;
    }

    static void TakeFirstOrder(Game game)
    {
        // Eight seconds let the first customer reach its place, and four let the hero walk over
        // once the order is taken.
        game.Run("wait 8", "click " + First, "wait 4");
    }

    [Fact]
    public void CustomersComeThroughTheDoorToFreePlaces()
    {
        using (var game = Day(2))
        {
            // At 1.3 seconds the door is open and the customer is still outside, left of x = -7.
            game.Run("wait 1.3");
            Assert.True(game.Get<Animator>("door").GetBool("open"));
            Assert.True(game.Get<Transform>(First).position.x < -7);
            game.Run("wait 7");
            Assert.Equal(GameObject.Find("place3").transform.position, game.Get<Transform>(First).position);
            Assert.True(game.Get<Animator>(First).GetBool("call"));
            // At 20.3 seconds in total there is still no second customer; by 25.3 there is one,
            // and it has taken place2.
            game.Run("wait 12");
            Assert.False(game.Active("customer2(Clone)"));
            game.Run("wait 5");
            Assert.True(game.Active("customer2(Clone)"));
            Assert.True(game.Manager.place2);
        }
    }

    [Fact]
    public void FromDayFiveACustomerComesEveryTenSecondsWhileAPlaceIsFree()
    {
        using (var game = Day(5))
        {
            // On day 5: two customers at 13 seconds and three at 25. With nothing served no place
            // frees, so the count stays at three at 55 seconds.
            game.Run("wait 13");
            Assert.Equal(2, game.Manager.custCount);
            game.Run("wait 12");
            Assert.Equal(3, game.Manager.custCount);
            game.Run("wait 30");
            Assert.Equal(3, game.Manager.custCount);
        }
    }

    [Fact]
    public void AClickOnAWaitingCustomerShowsTheOrderThere()
    {
        using (var game = Day(2))
        {
            TakeFirstOrder(game);
            var orders = game.Orders;
            Assert.Equal(GameObject.Find("at place3").transform.position, game.Get<Transform>("hero").position);
            string bubble = First + "/order(Clone)/";
            // Order 0 maps to sprites as follows: Burger is zero-based (Burger 0 gives bun1
            // bottom), Meat is used as is, and Cheese shows as slice Cheese+2 (Cheese 1 gives
            // slice3), except that positions 3 and 4 have no cheese.
            Assert.Equal("bun" + (orders.Burger[0] + 1) + " bottom", game.Get<SpriteRenderer>(bubble + "bun bottom").sprite.name);
            Assert.Equal("meat" + orders.Meat[0], game.Get<SpriteRenderer>(bubble + "meat").sprite.name);
            var cheese = game.Get<SpriteRenderer>(bubble + "cheese").sprite;
            if (orders.Position[0] == 3 || orders.Position[0] == 4) Assert.Null(cheese);
            else Assert.Equal("slice" + (orders.Cheese[0] + 2), cheese.name);
            var drink = game.Get<SpriteRenderer>(bubble + "drink").sprite;
            var sauce = game.Get<SpriteRenderer>(bubble + "sauce").sprite;
            // DrinkCount 1 means a drink only, 2 means a sauce only, and any other value means
            // both.
            Assert.Equal(orders.DrinkCount[0] != 2, drink != null);
            Assert.Equal(orders.DrinkCount[0] != 1, sauce != null);
        }
    }

    [Fact]
    public void TheKitchenShowsTheFirstOrderOrAsksForOne()
    {
        using (var game = Day(2))
        {
            game.Run("click kitchendoor", "wait 6");
            // Without a taken order the kitchen shows GetTheOrder and no plate, and go simply
            // leaves the kitchen.
            Assert.True(game.Active("GetTheOrder"));
            Assert.False(game.Active("plate"));
            game.Run("click gobtn");
            Assert.False(game.Active("KitchenRoom"));
            Assert.True(game.Active("kitchendoor"));

            TakeFirstOrder(game);
            game.Run("click kitchendoor", "wait 6");
            Assert.True(game.Active("Book"));
            Assert.False(game.Active("GetTheOrder"));
            // The first HUD item is the ordered bun, the same one the Book shows.
            Assert.Equal("bun" + (game.Orders.Burger[0] + 1), game.HudItems("Hud1", "Hud2")[0]);
            Assert.Equal("bun" + (game.Orders.Burger[0] + 1) + " bottom", game.Get<SpriteRenderer>("Book/bun bottom").sprite.name);
        }
    }

    [Fact]
    public void TheRightItemsOnThePlateBringTheMakeButton()
    {
        using (var game = Day(2))
        {
            TakeFirstOrder(game);
            game.Run("click kitchendoor", "wait 6");
            // Whichever of Hud1 and Hud2 is active holds the burger items; tick i+1 belongs to
            // item i.
            string hud = game.Active("Hud1") ? "Hud1" : "Hud2";
            var items = game.HudItems(hud);
            for (int i = 0; i < items.Count; i++)
            {
                Assert.False(game.Active("makebtn"));
                game.Run("drag " + Game.Shelf(items[i]) + " plate");
                Assert.True(game.Active(hud + "/tick" + (i + 1)));
            }
            // The make button is checked only after a short wait, once every item is ticked.
            game.Run("wait 0.1");
            Assert.True(game.Active("makebtn"));
            Assert.Equal(0, Engine.Exceptions);
        }
    }

    [Fact]
    public void TheHudTicksTheRightItemAndUnticksAWrongOrRemovedOne()
    {
        using (var game = Day(2))
        {
            TakeFirstOrder(game);
            game.Run("click kitchendoor", "wait 6");
            string hud = game.Active("Hud1") ? "Hud1" : "Hud2";
            var items = game.HudItems(hud);
            string bun = items[0], meat = items[1];
            // The wrong bun and meat are picked so that they always differ from the ordered ones.
            string otherBun = bun == "bun1" ? "bun2" : "bun1", otherMeat = meat == "meat1" ? "meat2" : "meat1";

            game.Run("drag shelf/" + bun + " plate", "drag shelf/" + meat + " plate");
            Assert.True(game.Active(hud + "/tick1") && game.Active(hud + "/tick2"));
            // A ticked item is drawn at alpha 0.5. Dropping a wrong item into the same slot
            // unticks it and brings alpha back to 1; the slot plate/bun1 keeps its name while its
            // sprite changes.
            Assert.Equal(0.5f, game.Get<SpriteRenderer>(hud + "/item1").color.a);
            game.Run("drag shelf/" + otherBun + " plate", "drag shelf/" + otherMeat + " plate");
            Assert.False(game.Active(hud + "/tick1") || game.Active(hud + "/tick2"));
            Assert.Equal(1f, game.Get<SpriteRenderer>(hud + "/item1").color.a);
            Assert.Equal(otherBun, game.Get<SpriteRenderer>("plate/bun1").sprite.name);

            // Clicking an item on the plate removes it and its tick.
            game.Run("drag shelf/" + bun + " plate", "click plate/bun1");
            Assert.False(game.Active("plate/bun1"));
            Assert.False(game.Active(hud + "/tick1"));

            // Let go off the plate, an item goes back to the shelf.
            game.Run("drag shelf/" + bun + " Book");
            Assert.False(game.Active("plate/bun1"));
            Assert.False(game.Active(hud + "/tick1"));
            Assert.False(game.Get<KitchenManager>("kitchenbg").ob.activeSelf);
        }
    }

    [Fact]
    public void MakeCooksForTwoSecondsThenTheBurgerStandsOnThePlate()
    {
        using (var game = Day(2))
        {
            TakeFirstOrder(game);
            game.Run("click kitchendoor", "wait 6");
            foreach (var item in game.HudItems("Hud1", "Hud2")) game.Run("drag " + Game.Shelf(item) + " plate");
            game.Run("click makebtn");
            // The stacked items vanish at once while cooking runs. At 1.9 seconds there is no
            // burger yet; by 2.1 it stands on the plate as the ordered bun bottom, and the drink
            // or sauce HUD opens.
            Assert.True(game.Get<Animator>("cook").GetBool("cooking"));
            Assert.True(game.Active("CookEffect"));
            Assert.False(game.Active("plate/bun1"));
            game.Run("wait 1.9");
            Assert.False(game.Active("plate/bun bottom"));
            game.Run("wait 0.2");
            Assert.False(game.Active("CookEffect"));
            Assert.Equal("bun" + (game.Orders.Burger[0] + 1) + " bottom", game.Get<SpriteRenderer>("plate/bun bottom").sprite.name);
            Assert.True(game.Active("Hud3") || game.Active("Hud4"));
        }
    }

    [Fact]
    public void TheRightDrinkAndSauceMakeTheTrayAndGoCarriesIt()
    {
        // Day 8 with the last four shop flags set. The wrong item is the first of cola1, cola2 and
        // ketchup1 that the HUD does not ask for, and it is cleared by clicking plate/coffee for a
        // cola or plate/ketchups for ketchup.
        using (var game = Day(8, 0, 0, 0, 0, 1, 1, 1, 1))
        {
            TakeFirstOrder(game);
            game.Run("click kitchendoor", "wait 6");
            foreach (var item in game.HudItems("Hud1", "Hud2")) game.Run("drag " + Game.Shelf(item) + " plate");
            game.Run("click makebtn", "wait 2.5");
            var asked = game.HudItems("Hud3", "Hud4");
            string hud = game.Active("Hud3") ? "Hud3" : "Hud4";
            var wrong = new[] { "cola1", "cola2", "ketchup1" }.First(d => !asked.Contains(d));
            game.Run("drag shelf/" + wrong + " plate");
            Assert.False(game.Active(hud + "/tick1") || game.Active(hud + "/tick2"));
            game.Run("click plate/" + (wrong.StartsWith("cola") ? "coffee" : "ketchups"));
            foreach (var item in asked) game.Run("drag " + Game.Shelf(item) + " plate");
            game.Run("wait 0.1");
            Assert.True(game.Active("gobtn"));
            Assert.True(game.Get<Animator>("cook").GetBool("withplate"));
            Assert.True(game.Manager.AllProcessCook);
            game.Run("click gobtn");
            Assert.True(game.Active("GameRoom"));
            Assert.True(game.Active("hero/hero tray(Clone)"));
            Assert.True(game.Get<Animator>("hero").GetBool("idlewithtray"));
            Assert.Equal(0, Engine.Exceptions);
        }
    }

    [Fact]
    public void ServingTheRightOrderPaysAndTheCustomerLeaves()
    {
        using (var game = Day(2))
        {
            TakeFirstOrder(game);
            game.CookOrder();
            // Pay is 100 plus tookscores; with tookscores 20, cash reads 320 and the goal reads
            // 120/100.
            int pay = 100 + game.Manager.tookscores;
            game.Run("click " + First, "wait 4");
            Assert.Equal((200 + pay).ToString(), game.Text("CashBox/cash"));
            Assert.Equal(pay + "/100", game.Text("GoalBox/goal"));
            Assert.True(game.Active("money3"));
            Assert.False(game.Active("hero/hero tray(Clone)"));
            game.Run("wait 6");
            Assert.False(game.Active(First));
        }
    }

    [Fact]
    public void ACustomerPaysOnlyWhenAllSevenEntriesOfTheOrderMatch()
    {
        using (var game = Day(2))
        {
            TakeFirstOrder(game);
            game.CookOrder();
            // MainItemCount is changed in place. Each of its seven entries is bumped by one in
            // turn, the customer must refuse the tray, and the entry is restored before the next
            // one; with all seven matching again, the customer pays.
            var tray = game.Manager.MainItemCount;
            Assert.Equal(7, tray.Count);
            for (int i = 0; i < 7; i++)
            {
                tray[i] += 1;
                game.Run("click " + First, "wait 4");
                Assert.Equal("200", game.Text("CashBox/cash"));
                Assert.True(game.Active(First + "/order(Clone)"));
                Assert.True(game.Active("hero/hero tray(Clone)"));
                tray[i] -= 1;
            }
            game.Run("click " + First, "wait 4");
            Assert.NotEqual("200", game.Text("CashBox/cash"));
        }
    }

    [Fact]
    public void PayAddsTheBoughtUpgradesAndFromDayThirteenADayBonus()
    {
        using (var game = Day(13, 1, 1, 1, 1, 0, 0, 1, 1))
        {
            TakeFirstOrder(game);
            game.CookOrder();
            // The six constant terms match the six set flags, and 13 * 5 is the day bonus for day
            // 13, so pay is 216 plus tookscores.
            int pay = 100 + game.Manager.tookscores + 3 + 3 + 10 + 20 + 5 + 10 + 13 * 5;
            game.Run("click " + First, "wait 4");
            Assert.Equal((200 + pay).ToString(), game.Text("CashBox/cash"));
        }
    }

    [Fact]
    public void CollectingTheMoneyFreesThePlaceForANewCustomer()
    {
        // The first customer sits at place3. Collecting money3 frees that place, and customer4
        // takes it within 12 seconds.
        using (var game = Day(5))
        {
            TakeFirstOrder(game);
            game.CookOrder();
            game.Run("click " + First, "wait 8", "click money3");
            Assert.Contains("sound: CoinSnd", game.Lines);
            Assert.False(game.Active("money3"));
            Assert.False(game.Manager.place3);
            game.Run("wait 12");
            Assert.True(game.Manager.place3);
            Assert.True(game.Active("customer4(Clone)"));
            Assert.Equal(0, Engine.Exceptions);
        }
    }
}
