using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// A game started through the player, as a user starts it, with its save folder of its own.
public sealed class Game : IDisposable
{
    public readonly List<string> Lines = new List<string>();
    /// <summary>
    /// Each game gets its own folder so save files are never shared between tests.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "burger-mania-" + Guid.NewGuid());

    public Game(string save = null)
    {
        Directory.CreateDirectory(folder);
        // Set before Player.Begin so the save written here is the one the player reads.
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
        if (save != null) File.WriteAllText(SavePath, save);
        // These statics outlive a game and must start from known values.
        GameMain.day = 1;
        GameMain.score = 0;
        GameMain.sound = 0;
        var ads = admob.Admob.Instance();
        ads.bannerShown = false;
        ads.interstitialLoaded = false;
        Engine.Output = Lines.Add;
        Player.Begin();
    }

    /// <summary>
    /// Shop flags fill from box 0 and the rest stay 0; more than eight throws. Save(250, 3, 0, 1)
    /// gives {"score":250,"days":3,"shopNum":[0,1,0,0,0,0,0,0]}.
    /// </summary>
    public static string Save(int score, int days, params int[] shop)
    {
        var flags = new int[8];
        shop.CopyTo(flags, 0);
        return "{\"score\":" + score + ",\"days\":" + days + ",\"shopNum\":[" + string.Join(",", flags) + "]}";
    }

    public string SavePath { get { return Path.Combine(folder, "BurgerSave.dat"); } }

    public void Run(params string[] commands)
    {
        foreach (var command in commands) Player.Run(command);
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so an inactive object counts as absent.
    /// </summary>
    public bool Active(string path) { return GameObject.Find(path) != null; }

    /// <summary>
    /// Throws when nothing is found at the path.
    /// </summary>
    public T Get<T>(string path) { return GameObject.Find(path).GetComponent<T>(); }

    public string Text(string path) { return Get<UnityEngine.UI.Text>(path).text; }

    public GameManager Manager { get { return Get<GameManager>("World"); } }

    public BurgerTypes Orders { get { return Get<BurgerTypes>("World"); } }

    // The sprite names of the items that the active HUD (Hud1 to Hud4) asks for.
    public List<string> HudItems(params string[] huds)
    {
        var items = new List<string>();
        foreach (var hud in huds)
            if (Active(hud))
                for (int i = 1; Active(hud + "/item" + i); i++) items.Add(Get<SpriteRenderer>(hud + "/item" + i).sprite.name);
        return items;
    }

    // The shelf item that puts a sprite on the plate.
    public static string Shelf(string sprite)
    {
        // The slice3 and slice4 sprites come from the cheese1 and cheese2 shelf items; every other
        // sprite has a shelf item of the same name.
        return "shelf/" + (sprite == "slice3" ? "cheese1" : sprite == "slice4" ? "cheese2" : sprite);
    }

    // With an order taken: opens the kitchen, builds and cooks the burger that the HUD shows,
    // adds the drink or sauce, and goes back with the tray.
    public void CookOrder()
    {
        Run("click kitchendoor", "wait 6");
        foreach (var item in HudItems("Hud1", "Hud2")) Run("drag " + Shelf(item) + " plate");
        Run("click makebtn", "wait 2.5");
        foreach (var item in HudItems("Hud3", "Hud4")) Run("drag " + Shelf(item) + " plate");
        Run("click gobtn");
    }

    // Takes the customer's order, cooks it, serves it and collects the money.
    public void Serve(string customer, string money)
    {
        Run("click " + customer, "wait 4");
        CookOrder();
        Run("click " + customer, "wait 8", "click " + money);
    }

    public void Dispose()
    {
        // Output is restored so later runs do not write into this game's list.
        Engine.Output = Console.WriteLine;
        Directory.Delete(folder, true);
    }
}
