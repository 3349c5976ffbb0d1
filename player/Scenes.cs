// The game's two scenes, built in code from what the scripts in src/ need (../shared/scene-facts.md):
// the objects they find by name, the fields they read, the children they reach by index, the tags
// they test and the UI buttons' wiring. Sprites are blank placeholders with names; positions are
// placeholders chosen so that walks end and drags reach the plate.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every object of the two scenes in code when Engine.Load calls the registered builder,
/// then fills the scripts' fields with the objects created.
/// </summary>
public static class Scenes
{
    // The slots of a burger on a tray, an order bubble or the recipe book.
    static readonly string[] Layers = { "bun bottom", "bun top", "meat", "layer3", "layer4", "layer5", "layer6", "layer7", "cheese", "sauce", "drink" };

    /// <summary>
    /// Must run before Engine.Start, which looks the scene name up in Engine.Scenes and calls the
    /// builder stored there.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes["MenuScene"] = Menu;
        Engine.Scenes["GameScene"] = Game;
    }

    /// <summary>
    /// Each new GameObject adds itself to the engine's scene list, so creating it is enough to make
    /// it part of the scene.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        // The parent is set before the position, and the position setter converts to local
        // coordinates, so x and y are always world coordinates. For example, a child placed at (5,
        // -2) under the plate at (5, -2) gets local (0, 0).
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.position = new Vector2(x, y);
        return go;
    }

    /// <summary>
    /// Returns the same object so a creation call can be wrapped in place. During a build,
    /// deactivation wakes and stops nothing; it only keeps Load from waking the object's scripts.
    /// </summary>
    static GameObject Inactive(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    // An object the mouse can click: it has a collider.
    static GameObject Clickable(string name, GameObject parent, float x = 0, float y = 0)
    {
        var go = Obj(name, parent, x, y);
        // The collider is what makes the engine accept a press on the object; without it, or
        // without a UI button, Engine.Press returns false and the player reports that the object
        // takes no click.
        go.AddComponent<BoxCollider2D>();
        return go;
    }

    static GameObject Clickable<T>(string name, GameObject parent, float x = 0, float y = 0) where T : MonoBehaviour, new()
    {
        var go = Clickable(name, parent, x, y);
        // The script goes on after the collider, for example a MenuButtons on each menu button.
        go.AddComponent<T>();
        return go;
    }

    static Button UIButton(string name, GameObject parent, System.Action onClick)
    {
        // Needs no collider: the engine counts an object with a Button as clickable. It calls
        // onClick when the mouse is released over the object while it is still active.
        var button = Obj(name, parent).AddComponent<Button>();
        button.onClick = onClick;
        return button;
    }

    static GameObject Label(string name, GameObject parent, string text = "")
    {
        var go = Obj(name, parent);
        // The Text component carries the string the player prints in quotes when showing the
        // object.
        go.AddComponent<Text>().text = text;
        return go;
    }

    static SpriteRenderer Art(GameObject go, Sprite sprite = null)
    {
        var renderer = go.AddComponent<SpriteRenderer>();
        // A null sprite leaves the renderer blank; the player then lists no sprite for it.
        renderer.sprite = sprite;
        return renderer;
    }

    static Sprite[] Sprites(params string[] names)
    {
        // The sprites carry nothing but a name, which is what the player prints as "sprite
        // <name>".
        return names.Select(n => new Sprite { name = n }).ToArray();
    }

    static AudioClip Clip(string name) { return new AudioClip { name = name }; }

    // A prefab with the 11 layer slots as SpriteRenderer children.
    static GameObject LayerPrefab(string name)
    {
        var go = Obj(name);
        // Children are added in the order of Layers, so child index i is Layers[i]; for example,
        // child 2 is "meat" and child 10 is "drink".
        foreach (var layer in Layers) Art(Obj(layer, go));
        // Removes the prefab and all its children from the scene, so Find, Show and the frame loop
        // ignore them until a script makes a copy.
        Engine.Prefab(go);
        return go;
    }

    // The recipe book's and the plate's slots: as the prefab's, but [9] is the drink and [10] the sauce.
    static GameObject[] LayerObjects(GameObject parent)
    {
        // Take(9) keeps "bun bottom" through "cheese"; "drink" and "sauce" are then added in that
        // order, the reverse of their order in Layers.
        return Layers.Take(9).Concat(new[] { "drink", "sauce" }).Select(layer => { var go = Obj(layer, parent); Art(go); return go; }).ToArray();
    }

    static void Menu()
    {
        var bg = Obj("menu bg");
        // While a scene is being built, AddComponent wakes no script. Load wakes them all once the
        // builder returns, so the fields assigned below are already set when Awake and OnEnable
        // run.
        var menu = bg.AddComponent<MenuScript>();
        bg.AddComponent<LoadData>();
        bg.AddComponent<AdScript>();
        menu.Music = bg.AddComponent<AudioSource>();
        menu.title = Obj("title", bg);
        menu.chars = Obj("chars", bg);
        menu.playBtn = Clickable<MenuButtons>("playbtn", bg);
        menu.HelpBtn = Clickable<MenuButtons>("helpbtn", bg);
        menu.soundBtnOn = Clickable<MenuButtons>("soundbtn", bg);
        menu.soundBtnOff = Clickable<MenuButtons>("soundoff", bg);
        menu.LoadBtn = Clickable<MenuButtons>("load", bg);
        menu.moreApps = Clickable<MenuButtons>("more apps", bg);
        menu.LoadingText = Label("LoadingText", bg, "Loading...");
        menu.HelpPage = Obj("HelpPage", bg);
        // These three buttons are kept in no field here; they exist only as children of their
        // pages.
        Clickable<MenuButtons>("back btn", menu.HelpPage);
        menu.SurePage = Obj("SurePage", bg);
        Clickable<MenuButtons>("yes", menu.SurePage);
        Clickable<MenuButtons>("no", menu.SurePage);
    }

    static void Game()
    {
        var camera = Obj("Main Camera");
        // Tagged MainCamera, which Unity's Camera.main looks for; Engine.MoveMouse converts
        // through Camera.main when it is not null.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();

        var world = Obj("World");
        var game = world.AddComponent<GameManager>();
        var call = world.AddComponent<CustomerCall>();
        world.AddComponent<BurgerTypes>();
        world.AddComponent<LoadData>();
        game.MainSound = world.AddComponent<AudioSource>();
        game.CustEntSnd = Clip("CustEntSnd");
        game.ClickSnd = Clip("ClickSnd");
        game.CustHappySnd = Clip("CustHappySnd");
        game.burgerClickSnd = Clip("burgerClickSnd");
        game.burgerActionSnd = Clip("burgerActionSnd");
        game.CoinSnd = Clip("CoinSnd");
        game.levelUpSnd = Clip("levelUpSnd");
        game.kitchenDoorSnd = Clip("kitchenDoorSnd");

        game.BunSpritesFull = Sprites("bun1", "bun2", "bun3", "bun4", "bun5", "bun6", "bun7", "bun8");
        // Yields "bun1 top" through "bun8 top", one per bun, matching BunSpritesFull index for
        // index; the bottoms below follow the same pattern.
        game.BunSpritesTop = Enumerable.Range(1, 8).SelectMany(i => Sprites("bun" + i + " top")).ToArray();
        game.BunSpritesBottom = Enumerable.Range(1, 8).SelectMany(i => Sprites("bun" + i + " bottom")).ToArray();
        game.CheeseSpritesFull = Sprites("slice1", "slice2", "slice3", "slice4");
        game.OtherSpritesFull = Sprites("onion", "tomato", "leaf", "onions", "tomatoes");
        game.MeatsSpritesFull = Sprites("meat1", "meat2", "meat3", "meat4");
        game.DrinkSprite = Sprites("cola1", "cola2", "coffee");
        game.FriesSprite = Sprites("ketchup1", "ketchup2", "fries");
        game.MainOb = LayerPrefab("tray");
        // Eight prices, as many as the shop's boxes and the entries of ItemInShop built in
        // Kitchen.
        game.shopScore = new[] { 100, 250, 500, 1000, 110, 150, 300, 400 };

        // The dining room: counter places 1, 2, 3 from left to right, the entrance door on the left.
        float[] placeX = { 2, 4.5f, 7 };
        var room = Obj("GameRoom");
        game.GameRoom = room;
        call.Door = Obj("door", room, -8, 1);
        call.Door.AddComponent<Animator>();
        call.CharPoints = new[] { Obj("entrance", room, -8, 1) };
        // Each path has three points: the door, a hall point, then the counter place. All three
        // paths start at the same door point as the entrance.
        call.CharPos1 = new[] { Obj("path1 door", room, -8, 1), Obj("path1 hall", room, -4, 2), Obj("place1", room, placeX[0], 1) };
        call.CharPos2 = new[] { Obj("path2 door", room, -8, 1), Obj("path2 hall", room, -4, 2), Obj("place2", room, placeX[1], 1) };
        call.CharPos3 = new[] { Obj("path3 door", room, -8, 1), Obj("path3 hall", room, -4, 2), Obj("place3", room, placeX[2], 1) };
        call.SortPos1 = new[] { 1, 2, 3 };
        call.SortPos2 = new[] { 1, 2, 3 };
        call.SortPos3 = new[] { 1, 2, 3 };
        var bubble = LayerPrefab("order");
        // Four customer prefabs, customer1 to customer4, each with a sprite, an Animator and a
        // CustomerMovement. Each one is removed from the scene by Engine.Prefab.
        call.Character = Enumerable.Range(1, 4).Select(i =>
        {
            var customer = Obj("customer" + i);
            Art(customer, Sprites("customer" + i)[0]);
            customer.AddComponent<Animator>();
            // Popp points at the bubble prefab, which is outside each customer's tree. Instantiate
            // remaps only references into the copied tree, so every copied customer still points
            // at the same bubble prefab.
            customer.AddComponent<CustomerMovement>().Popp = bubble;
            Engine.Prefab(customer);
            return customer;
        }).ToArray();
        // money1 to money3 stand above places 1 to 3 (placeX[i - 1]) and start inactive.
        game.Money = Enumerable.Range(1, 3).Select(i => Inactive(Clickable<ButtonClick>("money" + i, room, placeX[i - 1], 2.5f))).ToArray();
        var kitchenDoor = Clickable<kitchenPress>("kitchendoor", room, 8, -3);
        kitchenDoor.AddComponent<Animator>();
        Clickable<ButtonClick>("shopbtn", room, -7, -4);

        var hero = Obj("hero");
        game.Hero = hero;
        hero.AddComponent<Animator>();
        var heroAction = hero.AddComponent<HeroAction>();
        // Index 0 is the kitchen and index 4 the aisle; indexes 1 to 3 run from place 3 back to
        // place 1, the reverse of the counter's order.
        heroAction.Points = new[] { Obj("at kitchen", room, 8, -2), Obj("at place3", room, placeX[2], -1), Obj("at place2", room, placeX[1], -1), Obj("at place1", room, placeX[0], -1), Obj("aisle", room, 5, -2.5f) };
        heroAction.MainOb1 = LayerPrefab("hero tray");

        // The screen's boxes and pages.
        game.timeBar = Obj("timeBar", null, 0, 5);
        game.CashBox = Obj("CashBox");
        Obj("cash icon", game.CashBox);
        Label("cash", game.CashBox);
        game.GoalBox = Obj("GoalBox");
        game.GoalOb = Label("goal", game.GoalBox);
        game.dayBox = Obj("dayBox");
        game.day = Obj("day", game.dayBox);
        Obj("day label", game.day);
        Label("day number", game.day);
        // Starts inactive, with a named sprite so the player can show it once it is turned on.
        game.Arrows = Inactive(Obj("Arrows"));
        Art(game.Arrows, Sprites("arrow")[0]);
        game.particleObj = Inactive(Obj("coins effect"));
        // The particle system sits on an inactive object, so it takes no part in frames until that
        // object is turned on.
        game.particle1 = game.particleObj.AddComponent<ParticleSystem>();
        game.ExitMsg = Obj("ExitMsg");
        Clickable<ButtonClick>("yes", game.ExitMsg);
        Clickable<ButtonClick>("no", game.ExitMsg);

        game.LevelUpPage = Inactive(Obj("LevelUpPage"));
        // The page is inactive, so AddComponent does not wake this script; it is woken when the
        // page is activated, and Awake and OnEnable run then.
        var levelUp = game.LevelUpPage.AddComponent<LevelUpScript>();
        levelUp.Day = Label("day", game.LevelUpPage);
        levelUp.levelUpscores = Label("cash", game.LevelUpPage);
        // The method groups are bound to this GameManager, so the buttons call into the same
        // object the scene's scripts use.
        UIButton("next day", game.LevelUpPage, game.GotoNextLevel);
        game.GameoverPage = Inactive(Obj("GameoverPage"));
        var gameOver = game.GameoverPage.AddComponent<GameOverScript>();
        gameOver.Day = Label("day", game.GameoverPage);
        gameOver.Gameoverscores = Label("goal", game.GameoverPage);
        UIButton("retry", game.GameoverPage, game.GotoSameLevel);

        game.ShopPage = Inactive(Obj("ShopPage"));
        var shop = game.ShopPage.AddComponent<ShopPage>();
        shop.CashText = Label("cash", game.ShopPage);
        // The i used in each closure is the Select lambda's own parameter, so every box keeps its
        // own index: pressing box3 calls ondown(2) and releasing on it calls onclicks(2).
        shop.boxImage = Enumerable.Range(0, 8).Select(i =>
        {
            var box = Obj("box" + (i + 1), game.ShopPage);
            var image = box.AddComponent<Image>();
            var button = box.AddComponent<Button>();
            button.onPress = () => shop.ondown(i);
            button.onClick = () => shop.onclicks(i);
            var item = Obj("item", box);
            item.AddComponent<Image>();
            // Items of boxes 5 to 8 are scaled to 0.2 and those of boxes 1 to 4 to 0.4; the player
            // lists them as "scale 0.2" or "scale 0.4".
            item.transform.localScale = i > 3 ? new Vector3(0.2f, 0.2f, 1) : new Vector3(0.4f, 0.4f, 1);
            Obj("mark", box).AddComponent<Image>();
            Label("price", box);
            return image;
        }).ToArray();
        UIButton("close", game.ShopPage, shop.OnClose);

        // The kitchen is built during the same Game build, so its objects are part of the scene
        // that Load wakes afterwards.
        Kitchen(game);
    }

    static void Kitchen(GameManager game)
    {
        var room = Obj("KitchenRoom");
        game.KitchenRoom = room;
        var kitchen = Obj("kitchenbg", room).AddComponent<KitchenManager>();
        // The object is stored on the GameManager, but it is a child of the kitchen room, so it
        // only shows while that room is active.
        game.GetTheOrder = Inactive(Label("GetTheOrder", room, "Get the order first"));
        kitchen.Book = Obj("Book", room, -4, -2);
        kitchen.MenuBook = LayerObjects(kitchen.Book);
        kitchen.Cook = Obj("cook", room, 5, 2);
        kitchen.Cook.AddComponent<Animator>();
        kitchen.CookEffect = Inactive(Obj("CookEffect", room, 5, 0));
        kitchen.Make_btn = Clickable<ItemClick>("makebtn", room, 7, -4);
        kitchen.Go_btn = Clickable<ButtonClick>("gobtn", room, 8, -4);

        // The plate, with what stands on it.
        kitchen.Plate = Obj("plate", room, 5, -2);
        var plateCollider = kitchen.Plate.AddComponent<BoxCollider2D>();
        plateCollider.isTrigger = true;
        // A 4 by 3 area centred on the plate, around the point where drags to the plate end.
        plateCollider.size = new Vector2(4, 3);
        GameObject OnPlate(string name, Sprite sprite)
        {
            // Each item is placed at the plate's own position, so its local position is (0, 0). It
            // starts inactive, with a collider and an InsideTrayob.
            var go = Inactive(Clickable<InsideTrayob>(name, kitchen.Plate, 5, -2));
            Art(go, sprite);
            return go;
        }
        // Bun, meat and cheese start with no sprite. Leaf, onion and tomato take OtherSpritesFull
        // entries 2, 0 and 1, the sprites of the same names.
        kitchen.BunsFull = OnPlate("bun1", null);
        kitchen.MeatsFull = OnPlate("meat1", null);
        kitchen.LeafFull = OnPlate("leaf", game.OtherSpritesFull[2]);
        kitchen.OnionFull = OnPlate("onion", game.OtherSpritesFull[0]);
        kitchen.TomatoFull = OnPlate("tomato", game.OtherSpritesFull[1]);
        kitchen.CheeseFull = OnPlate("slice3", null);
        kitchen.CenterObj = LayerObjects(kitchen.Plate);
        // Renames the drink slot (index 9) and the sauce slot (index 10) on the plate; the recipe
        // book keeps "drink" and "sauce".
        kitchen.CenterObj[9].name = "coffee";
        kitchen.CenterObj[10].name = "ketchups";
        foreach (var go in kitchen.CenterObj) go.SetActive(false);
        // Only the drink and sauce slots get a collider and an InsideTrayob, so they are the only
        // plate slots that can be clicked.
        foreach (var i in new[] { 9, 10 })
        {
            kitchen.CenterObj[i].AddComponent<BoxCollider2D>();
            kitchen.CenterObj[i].AddComponent<InsideTrayob>();
        }
        // Eight entries: the five single items, then the drink and sauce slots, then the cheese.
        game.IntrayArr = new[] { kitchen.BunsFull, kitchen.MeatsFull, kitchen.LeafFull, kitchen.OnionFull, kitchen.TomatoFull, kitchen.CenterObj[9], kitchen.CenterObj[10], kitchen.CheeseFull };

        // The order's items (HUD) and their ticks.
        GameObject Hud(string name, int items, float y)
        {
            // Children are all the items first, then all the ticks. With N items, item k is child
            // k-1 and tick k is child N+k-1; Hud3 holds item1, item2, tick1, tick2.
            var hud = Inactive(Obj(name, room, 0, y));
            for (int i = 1; i <= items; i++) Art(Obj("item" + i, hud));
            for (int i = 1; i <= items; i++) Inactive(Obj("tick" + i, hud));
            return hud;
        }
        // The four HUDs share one spot and hold 6, 5, 2 and 1 items.
        kitchen.Hud1 = Hud("Hud1", 6, -5);
        kitchen.Hud2 = Hud("Hud2", 5, -5);
        kitchen.Hud3 = Hud("Hud3", 2, -5);
        kitchen.Hud4 = Hud("Hud4", 1, -5);

        // The shelf; what the shop sells appears on it once bought.
        var shelf = Obj("shelf", room);
        // A clickable shelf object carrying script T and a tag.
        GameObject Item<T>(string name, string tag, float x, float y) where T : MonoBehaviour, new()
        {
            var go = Clickable<T>(name, shelf, x, y);
            go.tag = tag;
            return go;
        }
        // Buns 1 to 8 sit at x -8 to -1 on row y 4 (x = i - 9).
        var buns = Enumerable.Range(1, 8).Select(i => Item<ItemClick>("bun" + i, "Buns", i - 9, 4)).ToArray();
        Item<ItemClick>("cheese1", "cheese", -8, 2);
        Item<ItemClick>("cheese2", "cheese", -7, 2);
        Item<ItemClick>("onion", "otheritems", -6, 2);
        Item<ItemClick>("tomato", "otheritems", -5, 2);
        Item<ItemClick>("leaf", "otheritems", -4, 2);
        for (int i = 1; i <= 4; i++) Item<ItemClick>("meat" + i, "meat", i - 9, 0);
        string[] drinks = { "cola1", "cola2", "coffee", "ketchup1", "ketchup2", "fries" };
        // Drinks and sauces keep the default "Untagged" and sit at x -9 to -4 on row y -4, with
        // the index starting at 0.
        var drinkItems = drinks.Select((name, i) => Item<DrinkSauceClick>(name, "Untagged", i - 9, -4)).ToArray();
        // Buns 5 to 8, then ketchup2, cola2, fries and coffee: eight entries, as many as
        // shopScore.
        game.ItemInShop = new[] { buns[4], buns[5], buns[6], buns[7], drinkItems[4], drinkItems[1], drinkItems[5], drinkItems[2] };
        // Hidden while the scene is still being built, so Load does not wake the kitchen's
        // scripts; they are woken when the room is activated.
        room.SetActive(false);
    }
}
