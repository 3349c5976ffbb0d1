/*
 * Runs a kitchen screen that shows the first queued order from a BurgerTypes component found on
 * "World" and checks the player's work against it. OnEnable resets shared flags and HUD state,
 * then does one of two things. If no order is left, or everything is already cooked, it shows a
 * prompt or the plated result. Otherwise it fills the MenuBook recipe sprites and a Hud1 or Hud2
 * checklist, then sets started. Update first watches the burger checklist to reveal Make_btn.
 * After gotoFinishCooking has run (two seconds after cookinprocess goes true) and set FinishCook,
 * Update watches the drink/fries checklist and calls gotoPlaceMainObject. That builds the plated
 * object and appends the order's codes to GameManager.MainItemCount, which, like IntrayArr,
 * AllProcessCook and MainObGameOb, is shared with GameManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KitchenManager : MonoBehaviour {

    public GameObject BunsFull;
    public GameObject OnionFull;
    public GameObject LeafFull;
    public GameObject TomatoFull;
    public GameObject MeatsFull;
    public GameObject CheeseFull;

    /// <summary>
    /// Recipe book; shown only while an order is being prepared, hidden when there is no order or
    /// the whole order is already cooked.
    /// </summary>
    public GameObject Book;
    /// <summary>
    /// Revealed by Update once the burger checklist and tray count both match; hidden again on each
    /// enable.
    /// </summary>
    public GameObject Make_btn;
    /// <summary>
    /// Shown when nothing is left to prepare or when the order has just been plated, hidden while
    /// an order is in progress.
    /// </summary>
    public GameObject Go_btn;
    /// <summary>
    /// Cooking effect; gotoFinishCooking switches it off when the delayed finish runs.
    /// </summary>
    public GameObject CookEffect;

    /// <summary>
    /// Latch for the burger check in Update: once true, the Make button is not re-evaluated until
    /// the next OnEnable clears it.
    /// </summary>
    public bool MakeBtn;
    /// <summary>
    /// Gates all checks in Update; only the order-setup branch of OnEnable sets it true, so Update
    /// does nothing while the queue is empty or everything is cooked.
    /// </summary>
    public bool started;
    /// <summary>
    /// When true, Update schedules gotoFinishCooking once, two seconds later, and clears the flag
    /// in the same frame.
    /// </summary>
    public bool cookinprocess;


    /// <summary>
    /// Sprite object with a trigger collider and a CheckingCollider component; a new one is created
    /// on every enable and this field holds the latest.
    /// </summary>
    public GameObject ob;
    /// <summary>
    /// Order queue; only index 0 of its lists (Position, Burger, Meat, Cheese, DrinkCount,
    /// DrintItem, SauseItem) is read here, as the current order.
    /// </summary>
    BurgerTypes burgermanager;

    /// <summary>
    /// Recipe display. Indices 0-8 take burger layers, 9 takes the drink sprite and 10 the fries
    /// sprite, so at least 11 entries are needed.
    /// </summary>
    public GameObject[] MenuBook;
    /// <summary>
    /// Assembled burger shown after cooking; indices 0-8 are addressed directly, and activation
    /// loops skip the last two entries.
    /// </summary>
    public GameObject[] CenterObj;
    /// <summary>
    /// Set by gotoFinishCooking; together with AllProcessCook being false it enables the side-item
    /// check in Update.
    /// </summary>
    public bool FinishCook;

    /// <summary>
    /// Checklist for Positions 1 and 2: children 0-5 are ingredient icons and children 6-11 are
    /// marks hidden at setup.
    /// </summary>
    public GameObject Hud1;
    /// <summary>
    /// Checklist for Positions 3 to 6: children 0-4 are icons and 5-9 are marks; child 4 is
    /// rescaled per position.
    /// </summary>
    public GameObject Hud2;
    /// <summary>
    /// Checklist when both drink and fries are ordered: children 0-1 are icons, 2-3 are marks.
    /// </summary>
    public GameObject Hud3;
    /// <summary>
    /// Checklist for a single side item: child 0 is the icon, child 1 a mark.
    /// </summary>
    public GameObject Hud4;
    /// <summary>
    /// Cook character; its Animator is driven through the bools "idle", "withplate" and "cooking".
    /// </summary>
    public GameObject Cook;
    /// <summary>
    /// Plate; visible while an order is being prepared, hidden once it is plated or when nothing is
    /// pending.
    /// </summary>
    public GameObject Plate;

    /// <summary>
    /// Shared game state on "World", fetched in OnEnable; most of the flags and arrays this class
    /// reads and writes live there.
    /// </summary>
    private GameManager GameScript;

    public float distance;
    public bool dragging;
    public Vector2 rayPoint;
    public bool colliders;

    /// <summary>
    /// Runs on every enable, so each entry into the kitchen rebuilds the screen from the current
    /// queue. Both lookups need a "World" object with BurgerTypes and GameManager; GameObject.Find
    /// returns null otherwise and the next lines would throw.
    /// </summary>
    void OnEnable()
    {
        burgermanager = GameObject.Find("World").GetComponent<BurgerTypes>();
        GameScript = GameObject.Find("World").GetComponent<GameManager>();
        // Clear per-visit flags so a finished Make check or side-item stage from the last visit
        // does not carry over.
        FinishCook = false;
        MakeBtn = false;
        started = false;
        colliders = false;
        GameScript.kitchenClicked = false;
        GameScript.GetTheOrder.SetActive(false);
        Make_btn.SetActive(false);
        Go_btn.SetActive(false);

        GameScript.GoalBox.SetActive(false);
        GameScript.dayBox.SetActive(false);

        // Builds a sprite object at runtime on the "kitchen" sorting layer at order 300, with a
        // trigger BoxCollider2D, CheckingCollider and a Rigidbody2D; Unity reports 2D trigger
        // contacts only when one side of the pair has a Rigidbody2D.
        ob = new GameObject();
        ob.AddComponent<SpriteRenderer>();
        ob.GetComponent<SpriteRenderer>().sortingLayerName = "kitchen";
        ob.GetComponent<SpriteRenderer>().sortingOrder = 300;
        ob.AddComponent<BoxCollider2D>();
        ob.AddComponent<CheckingCollider>();
        ob.AddComponent<Rigidbody2D>();
        // Zero gravity keeps the body from falling under physics.
        ob.GetComponent<Rigidbody2D>().gravityScale = 0;
        ob.GetComponent<BoxCollider2D>().isTrigger = true;

        Hud1.SetActive(false);
        Hud2.SetActive(false);
        // Shop items follow GameMain.shopflag by index: 0 hides the item and any other value shows
        // it. shopflag must be at least as long as ItemInShop.
        for (int i = 0; i < GameScript.ItemInShop.Length; i++) {
            if (GameMain.shopflag[i] == 0) {
                GameScript.ItemInShop[i].SetActive(false);

            }
            else {
                GameScript.ItemInShop[i].SetActive(true);

            }

        }




        // Nothing to prepare: either the queue is empty or the whole order is already cooked and
        // plated. In both cases the plate and book are hidden and Go_btn is offered.
        if (burgermanager.Position.Count == 0 || GameScript.AllProcessCook)
        {
            Plate.SetActive(false);
            // Returning after the order was plated: the cook holds the plate and the previously
            // built MainObGameOb is shown again instead of rebuilt.
            if (GameScript.AllProcessCook) {
                Cook.GetComponent<Animator>().SetBool("idle", false);
                Cook.GetComponent<Animator>().SetBool("withplate", true);
                GameScript.MainObGameOb.SetActive(true);
            }
            else {
                // Empty queue with nothing cooked: show the prompt to take an order.
                GameScript.GetTheOrder.SetActive(true);
            }
           
            Book.SetActive(false);

            Go_btn.SetActive(true);
        }
        else
        {
            // An order is pending: any plated object left from an earlier order is destroyed
            // before the new recipe is laid out.
            Plate.SetActive(true);
            if (GameScript.MainObGameOb!=null)
            {
                Destroy(GameScript.MainObGameOb);
            }
            Go_btn.SetActive(false);
            Book.SetActive(true);

            //position== 1 burgetSaadaa,,,,,2 = burgetSaadaacheese,,,,,3 = worthmann,,,,,4 = worthmanncheese
            //5 =mexicanburger ,,,,6 = mexicanburgercheese
            if (burgermanager.Position[0]== 1)
            {
                // Position 1 shows all MenuBook parts and uses the six-slot Hud1. Burger[0]
                // indexes the bun arrays directly, Meat[0] is 1-based (Meat 1 gives
                // MeatsSpritesFull[0]) and cheese uses Cheese[0] + 1 (Cheese 1 gives
                // CheeseSpritesFull[2]).
                for (int i = 0; i < MenuBook.Length; i++)
                {
                    MenuBook[i].SetActive(true);
                }
               
                Hud1.SetActive(true);
                MenuBook[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
                MenuBook[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
                MenuBook[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                MenuBook[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                MenuBook[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//tomato
                MenuBook[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//tomato
                MenuBook[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//leaf
                MenuBook[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//leaf
                MenuBook[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0]+1];

                // Hud1 icons mirror the recipe in checklist order: bun, meat, onion, two
                // OtherSpritesFull entries, cheese.
                Hud1.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[burgermanager.Burger[0]];
                Hud1.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                Hud1.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                Hud1.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[1];//tomato
                Hud1.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[0];//leaf
                Hud1.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];
                // Every slot starts fully opaque with its mark hidden. Update counts slots at
                // alpha 0.5 as done, so this reset makes the count start at 0.
                for (int i = 0; i < 6; i++)
                {
                    Hud1.transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    Hud1.transform.GetChild(i + 6).gameObject.SetActive(false);
                }

            }
            // Position 2 uses the same layout and Hud1 as Position 1, but swaps which
            // OtherSpritesFull entries fill MenuBook 4-7 and Hud1 slots 3-4.
            if (burgermanager.Position[0] == 2) {
                for (int i = 0; i < MenuBook.Length; i++) {
                    MenuBook[i].SetActive(true);
                }
              
                Hud1.SetActive(true);
                MenuBook[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
                MenuBook[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
                MenuBook[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                MenuBook[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                MenuBook[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
                MenuBook[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
                MenuBook[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
                MenuBook[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
                MenuBook[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];

                Hud1.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[burgermanager.Burger[0]];
                Hud1.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                Hud1.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                Hud1.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[0];//tomato
                Hud1.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[1];//leaf
                Hud1.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];
                for (int i = 0; i < 6; i++) {
                    Hud1.transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    Hud1.transform.GetChild(i + 6).gameObject.SetActive(false);
                }
            }

            // Position 3 switches to the five-slot Hud2 and hides MenuBook[8], the cheese layer.
            // That sprite is still assigned here, from Cheese[0] - 1.
            if (burgermanager.Position[0] == 3)
            {
                for (int i = 0; i < MenuBook.Length; i++)
                {
                    MenuBook[i].SetActive(true);
                }

                Hud2.SetActive(true);
                MenuBook[8].SetActive(false);
                MenuBook[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
                MenuBook[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
                MenuBook[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                MenuBook[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                MenuBook[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
                MenuBook[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
                MenuBook[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
                MenuBook[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
                MenuBook[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] - 1];

                Hud2.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[burgermanager.Burger[0]];
                Hud2.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                Hud2.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[1];//tomato
                Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[0];//leaf
                // Child 4 is reset to full scale because Positions 5 and 6 shrink it to 0.6 for a
                // cheese icon, and Hud2 is reused across enables.
                Hud2.transform.GetChild(4).transform.localScale = new Vector2(1f,1f);
                // Five icons are reset to opaque and their marks (children 5-9) hidden, matching
                // the count of 5 that Update expects for Hud2.
                for (int i = 0; i < 5; i++)
                {
                    Hud2.transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    Hud2.transform.GetChild(i + 5).gameObject.SetActive(false);
                }
            }
            // Position 4 uses the same hidden cheese layer and Hud2 layout as Position 3, with the
            // other pair of OtherSpritesFull entries in MenuBook 4-7 and Hud2 slots 3-4.
            if (burgermanager.Position[0] == 4)
            {
                for (int i = 0; i < MenuBook.Length; i++)
                {
                    MenuBook[i].SetActive(true);
                    
                }
                Hud2.SetActive(true);
                MenuBook[8].SetActive(false);
                MenuBook[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
                MenuBook[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
                MenuBook[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                MenuBook[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                MenuBook[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//tomato
                MenuBook[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//tomato
                MenuBook[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//leaf
                MenuBook[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//leaf
                MenuBook[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];

                Hud2.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[burgermanager.Burger[0]];
                Hud2.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                Hud2.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[0];//tomato
                Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[1];//leaf
                Hud2.transform.GetChild(4).transform.localScale = new Vector2(1f, 1f);
                for (int i = 0; i < 5; i++)
                {
                    Hud2.transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    Hud2.transform.GetChild(i + 5).gameObject.SetActive(false);
                }
            }

            // Position 5 hides MenuBook 6 and 7. Hud2 slot 4 shows the cheese icon instead, scaled
            // to 0.6.
            if (burgermanager.Position[0] == 5)
            {
                for (int i = 0; i < MenuBook.Length; i++)
                {
                    MenuBook[i].SetActive(true);
                }
               
                Hud2.SetActive(true);
                MenuBook[6].SetActive(false);
                MenuBook[7].SetActive(false);
                MenuBook[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
                MenuBook[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
                MenuBook[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                MenuBook[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                MenuBook[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
                MenuBook[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
                MenuBook[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
                MenuBook[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
                MenuBook[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];

                Hud2.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[burgermanager.Burger[0]];
                Hud2.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                Hud2.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[0];//tomato
                Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];
                Hud2.transform.GetChild(4).transform.localScale = new Vector2(0.6f,0.6f);
                for (int i = 0; i < 5; i++)
                {
                    Hud2.transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    Hud2.transform.GetChild(i + 5).gameObject.SetActive(false);
                }
            }

            // Position 6 hides MenuBook 4 and 5. Hud2 slot 4 again shows the cheese icon at 0.6
            // scale.
            if (burgermanager.Position[0] == 6)
            {
                for (int i = 0; i < MenuBook.Length; i++)
                {
                    MenuBook[i].SetActive(true);
                }

                Hud2.SetActive(true);
                MenuBook[4].SetActive(false);
                MenuBook[5].SetActive(false);
                MenuBook[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
                MenuBook[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
                MenuBook[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                MenuBook[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                MenuBook[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
                MenuBook[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
                MenuBook[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
                MenuBook[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
                MenuBook[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];

                Hud2.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[burgermanager.Burger[0]];
                Hud2.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
                Hud2.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
                Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[1];//tomato
                Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];
                Hud2.transform.GetChild(4).transform.localScale = new Vector2(0.6f, 0.6f);
                for (int i = 0; i < 5; i++)
                {
                    Hud2.transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    Hud2.transform.GetChild(i + 5).gameObject.SetActive(false);
                }
            }

            // DrinkCount[0] selects the sides: 1 is a drink only (fries slot 10 hidden), 2 is
            // fries only (drink slot 9 hidden), 3 is both. DrintItem and SauseItem are 1-based, so
            // a value of 1 reads index 0.
            if (burgermanager.DrinkCount[0]==1)
            {
                MenuBook[10].SetActive(false);
                MenuBook[9].GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[burgermanager.DrintItem[0]-1];
            }
            if (burgermanager.DrinkCount[0] == 2)
            {
                MenuBook[9].SetActive(false);
                MenuBook[10].GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[burgermanager.SauseItem[0]-1];
            }
            if (burgermanager.DrinkCount[0] == 3)
            {
                MenuBook[9].GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[burgermanager.DrintItem[0] - 1];
                MenuBook[10].GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[burgermanager.SauseItem[0] - 1];
            }
            // On GameMain.day 1 the tutorial arrow is shown and placed by Burger[0]. Values 0 to 3
            // set firstlevelcount to 1 to 4 respectively. Any other value leaves the arrow active
            // at its previous position.
            if (GameMain.day==1) {
                GameScript.Arrows.SetActive(true);
                if (burgermanager.Burger[0]==0) {
                    GameScript.firstlevelcount = 1;
                    GameScript.Arrows.transform.position = new Vector2(-7.09f,5.54f);
                }
                if (burgermanager.Burger[0] == 1) {
                    GameScript.firstlevelcount = 2;
                    GameScript.Arrows.transform.position = new Vector2(-5.06f,5.54f);
                }
                if (burgermanager.Burger[0] == 2) {
                    GameScript.firstlevelcount = 3;
                    GameScript.Arrows.transform.position = new Vector2(-3.28f,5.54f);
                }
                if (burgermanager.Burger[0] == 3) {
                    GameScript.firstlevelcount = 4;
                    GameScript.Arrows.transform.position = new Vector2(-1.3f,5.54f);
                }
            }
          

            // Only this path enables the checks in Update.
            started = true;
        }

     
    }

    // Update is called once per frame
    void Update () {
       
        if (started) {
            // Burger stage: runs every frame until the Make button has been revealed once.
            if (!MakeBtn) {

                // Positions 1 and 2 are checked against Hud1's six slots; every other Position is
                // checked against Hud2's five.
                if (burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)
                {
                    int count = 0;
                    for (int i = 0; i < 6; i++)
                    {
                        // A slot counts as done only when its alpha is exactly 0.5, so whatever
                        // marks a slot must set that value exactly.
                        if (Hud1.transform.GetChild(i).GetComponent<SpriteRenderer>().color.a == 0.5f)
                        {
                            count++;
                        }
                    }

                    //---------------------------------------------------------------------------- 
                    int intraycount = 0;
                    // Counts active objects among the first eight tray slots; IntrayArr must have
                    // at least eight entries. For example, six dimmed slots but seven active tray
                    // items do not reveal the button.
                    for (int i = 0; i < 8; i++)
                    {
                        if (GameScript.IntrayArr[i].activeSelf)
                        {
                            intraycount++;
                        }
                    }
                    //---------------------------------------------------------------------------- 

                    if (count == 6 && intraycount == 6)
                    {
                        MakeBtn = true;
                        Make_btn.SetActive(true);
                    }

                }
                else
                {
                    // Hud2 path: five icons dimmed and exactly five active tray items reveal the
                    // Make button.
                    int count = 0;
                    for (int i = 0; i < 5; i++)
                    {
                        if (Hud2.transform.GetChild(i).GetComponent<SpriteRenderer>().color.a == 0.5f)
                        {
                            count++;
                        }
                    }
                    //---------------------------------------------------------------------------- 
                    int intraycount = 0;
                    for (int i = 0; i < 8; i++)
                    {
                        if (GameScript.IntrayArr[i].activeSelf)
                        {
                            intraycount++;
                        }
                    }
                    //---------------------------------------------------------------------------- 
                    if (count == 5 && intraycount == 5)
                    {
                        MakeBtn = true;
                        Make_btn.SetActive(true);
                    }

                }
             
            }

            // Side-item stage: enabled after gotoFinishCooking sets FinishCook, and it stops once
            // AllProcessCook is set below.
            if (FinishCook && !GameScript.AllProcessCook)
            {
                int drinkfriescount = 0;
                // Both a drink and fries were ordered. Success needs both Hud3 icons at alpha 0.5
                // and exactly two active objects in the first eight tray slots.
                if (burgermanager.DrinkCount[0] == 3)
                {

                    for (int i = 0; i < 2; i++)
                    {
                        if (Hud3.transform.GetChild(i).GetComponent<SpriteRenderer>().color.a == 0.5f)
                        {
                            drinkfriescount++;
                        }
                    }
                    int intraycount = 0;
                    for (int i = 0; i < 8; i++)
                    {
                        if (GameScript.IntrayArr[i].activeSelf)
                        {
                            intraycount++;
                        }
                    }

                    // Finish the order: the cook takes the plate and Go_btn appears. The assembled
                    // burger is hidden, tray slots 5 and 6 lose their sprites, the plated copy is
                    // built, and AllProcessCook stops this block from running again.
                    if (drinkfriescount == 2 && intraycount == 2)
                    {
                        Cook.GetComponent<Animator>().SetBool("idle", false);
                        Cook.GetComponent<Animator>().SetBool("withplate", true);
                        Go_btn.SetActive(true);
                        Plate.SetActive(false);
                        // Hiding CenterObj does not clear their sprites, and gotoPlaceMainObject
                        // copies those sprites, so this order is harmless.
                        for (int i = 0; i < CenterObj.Length; i++)
                        {
                            CenterObj[i].SetActive(false);
                        }
                        GameScript.IntrayArr[5].GetComponent<SpriteRenderer>().sprite = null;
                        GameScript.IntrayArr[6].GetComponent<SpriteRenderer>().sprite = null;
                        gotoPlaceMainObject();
                        GameScript.AllProcessCook = true;
                    }

                }
                else
                {
                    // Single side item: the Hud4 icon must be dimmed to alpha 0.5.
                    if (Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().color.a == 0.5f)
                    {
                        drinkfriescount++;
                    }
                    int intraycount = 0;
                    // Only tray slots 5 and 6 are counted here.
                    for (int i = 5; i < 7; i++)
                    {
                        if (GameScript.IntrayArr[i].activeSelf)
                        {
                            intraycount++;
                        }
                    }
                    // A match needs exactly one of slots 5 and 6 active and a slot 5 or 6 sprite
                    // equal to the Hud4 icon. For example, with slot 5 active holding the ordered
                    // drink and slot 6 inactive, the count is 1 and the match is 1. With both
                    // slots active, the count is 2 and no match is recorded.
                    int intraymatch = 0;
                    for (int i = 5; i < 7; i++)
                    {
                        if (intraycount == 1 && GameScript.IntrayArr[i].GetComponent<SpriteRenderer>().sprite == Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite)
                        {
                            intraymatch = 1;
                        }
                    }

                    // Same finishing steps as the two-item case, ending with AllProcessCook set so
                    // later enables show the plated result.
                    if (drinkfriescount == 1 && intraymatch == 1)
                    {
                        for (int i = 0; i < CenterObj.Length; i++)
                        {
                            CenterObj[i].SetActive(false);
                        }
                        Cook.GetComponent<Animator>().SetBool("idle", false);
                        Cook.GetComponent<Animator>().SetBool("withplate", true);
                        GameScript.IntrayArr[5].GetComponent<SpriteRenderer>().sprite = null;
                        GameScript.IntrayArr[6].GetComponent<SpriteRenderer>().sprite = null;
                        gotoPlaceMainObject();
                        Plate.SetActive(false);
                        Go_btn.SetActive(true);
                        GameScript.AllProcessCook = true;
                    }

                }

            }
        }

        // Invoke is called by method name, so renaming gotoFinishCooking breaks the delayed call
        // without a compile error. Clearing the flag right away keeps Update from queuing a second
        // call on the next frame.
        if (cookinprocess)
        {
            Invoke("gotoFinishCooking",2f);
            cookinprocess = false;

        }

    }
    /// <summary>
    /// Runs two seconds after cooking starts. It stops the effect, returns the cook to idle, lays
    /// out the cooked burger for the current Position, swaps the burger HUD for the side-item HUD
    /// and sets FinishCook.
    /// </summary>
    void gotoFinishCooking()
    {
        CookEffect.SetActive(false);
        Cook.GetComponent<Animator>().SetBool("idle", true);
        Cook.GetComponent<Animator>().SetBool("cooking", false);
    
        //position== 1 burgetSaadaa,,,,,2 = burgetSaadaacheese,,,,,3 = worthmann,,,,,4 = worthmanncheese
        //5 =mexicanburger ,,,,6 = mexicanburgercheese

        if (burgermanager.Position[0] == 1)
        {
            // Activates every CenterObj except the last two, then assigns layer sprites with the
            // same indexing as the recipe book in OnEnable.
            for (int i = 0; i < CenterObj.Length - 2; i++)
            {
                CenterObj[i].SetActive(true);
            }
            CenterObj[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
            CenterObj[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
            CenterObj[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
            CenterObj[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
            CenterObj[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//tomato
            CenterObj[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//tomato
            CenterObj[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//leaf
            CenterObj[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//leaf
            CenterObj[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];
        }

        // Position 2 differs from 1 only in which OtherSpritesFull entries fill CenterObj 4-7.
        if (burgermanager.Position[0] == 2)
        {
            for (int i = 0; i < CenterObj.Length - 2; i++)
            {
                CenterObj[i].SetActive(true);
            }
            CenterObj[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
            CenterObj[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
            CenterObj[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
            CenterObj[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
            CenterObj[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
            CenterObj[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
            CenterObj[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
            CenterObj[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
            CenterObj[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];
        }
        // Position 3 hides the cheese layer CenterObj[8] after activating it. Its sprite is still
        // set, here from Cheese[0] - 1.
        if (burgermanager.Position[0] == 3)
        {
            for (int i = 0; i < CenterObj.Length - 2; i++)
            {
                CenterObj[i].SetActive(true);
            }
            CenterObj[8].SetActive(false);
            CenterObj[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
            CenterObj[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
            CenterObj[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
            CenterObj[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
            CenterObj[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
            CenterObj[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
            CenterObj[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
            CenterObj[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
            CenterObj[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] - 1];
        }

        // Position 4 hides CenterObj[8] like Position 3 but takes its sprite from Cheese[0] + 1.
        if (burgermanager.Position[0] == 4)
        {
            for (int i = 0; i < CenterObj.Length - 2; i++)
            {
                CenterObj[i].SetActive(true);
            }
            CenterObj[8].SetActive(false);
            CenterObj[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
            CenterObj[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
            CenterObj[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
            CenterObj[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
            CenterObj[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//tomato
            CenterObj[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//tomato
            CenterObj[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//leaf
            CenterObj[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//leaf
            CenterObj[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];
        }

        // Position 5 hides CenterObj 6 and 7.
        if (burgermanager.Position[0] == 5)
        {
            for (int i = 0; i < CenterObj.Length - 2; i++)
            {
                CenterObj[i].SetActive(true);
            }
            CenterObj[6].SetActive(false);
            CenterObj[7].SetActive(false);
            CenterObj[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
            CenterObj[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
            CenterObj[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
            CenterObj[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
            CenterObj[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
            CenterObj[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
            CenterObj[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
            CenterObj[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
            CenterObj[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];
        }

        // Position 6 hides CenterObj 4 and 5.
        if (burgermanager.Position[0] == 6)
        {
            for (int i = 0; i < CenterObj.Length - 2; i++)
            {
                CenterObj[i].SetActive(true);
            }
            CenterObj[4].SetActive(false);
            CenterObj[5].SetActive(false);
            CenterObj[0].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[0]];
            CenterObj[1].GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[0]];
            CenterObj[2].GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[0] - 1];
            CenterObj[3].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];//Onion
            CenterObj[4].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
            CenterObj[5].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];//tomato
            CenterObj[6].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
            CenterObj[7].GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];//leaf
            CenterObj[8].GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[0] + 1];
        }

        // With the burger done, both burger checklists go away and FinishCook turns on the
        // side-item check in Update.
        Hud1.SetActive(false);
        Hud2.SetActive(false);
        FinishCook = true;

        // A single drink or single fries order uses Hud4: the icon is reset to opaque so Update's
        // 0.5 test starts unmet, and its mark is hidden.
        if (burgermanager.DrinkCount[0]==1)
        {
            Hud4.SetActive(true);
            Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[burgermanager.DrintItem[0] - 1];
            Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            Hud4.transform.GetChild(1).gameObject.SetActive(false);

        }
        if (burgermanager.DrinkCount[0] == 2)
        {
            Hud4.SetActive(true);
            Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[burgermanager.SauseItem[0] - 1];
            Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            Hud4.transform.GetChild(1).gameObject.SetActive(false);
        }
        // Both sides use Hud3: two opaque icons, with marks (children 2-3) hidden.
        if (burgermanager.DrinkCount[0] == 3)
        {
            Hud3.SetActive(true);
            Hud3.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[burgermanager.DrintItem[0] - 1];
            Hud3.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[burgermanager.SauseItem[0] - 1];

            for (int i = 0; i < 2; i++)
            {
                Hud3.transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                Hud3.transform.GetChild(i + 2).gameObject.SetActive(false);
            }

        }
        //day1
        if (GameMain.day == 1) {
            
            // Day 1 tutorial arrow for the side stage: DrinkCount 1 sets firstlevelcount 17 and
            // DrinkCount 2 sets 18. With DrinkCount 3 the arrow is shown without being moved.
            GameScript.Arrows.SetActive(true);
            if (burgermanager.DrinkCount[0] == 1) {
                GameScript.firstlevelcount = 17;
                GameScript.Arrows.transform.position = new Vector2(7.1f, 4.9f);
            }
            if (burgermanager.DrinkCount[0] == 2) {
                GameScript.firstlevelcount = 18;
                GameScript.Arrows.transform.position = new Vector2(6.77f, 3.92f);
            }
        }


    }


    /// <summary>
    /// Builds the plated result from GameScript.MainOb and keeps it in MainObGameOb, where OnEnable
    /// later reactivates or destroys it. It then records the order in MainItemCount.
    /// </summary>
    void gotoPlaceMainObject()
    {
        GameScript.MainObGameOb =Instantiate(GameScript.MainOb);
        Hud3.SetActive(false);
        Hud4.SetActive(false);
        // X is three units right of this manager's own position; Y keeps the new instance's own Y
        // plus 0.5.
        GameScript.MainObGameOb.transform.position = new Vector2(transform.position.x + 3f,GameScript.MainObGameOb.transform.position.y+ 0.5f);
        // Child i of the plated object takes CenterObj[i]'s sprite for every index but the last
        // two. Hidden CenterObj entries still hold sprites, so the next checks null the layers
        // that were hidden.
        for (int i = 0; i < CenterObj.Length - 2; i++)
        {
            GameScript.MainObGameOb.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = CenterObj[i].GetComponent<SpriteRenderer>().sprite;
        }
        if (burgermanager.Position[0] == 3 || burgermanager.Position[0]==4)
        {
            GameScript.MainObGameOb.transform.GetChild(8).GetComponent<SpriteRenderer>().sprite = null;
        }
        if (burgermanager.Position[0] == 5)
        {
            GameScript.MainObGameOb.transform.GetChild(6).GetComponent<SpriteRenderer>().sprite = null;
            GameScript.MainObGameOb.transform.GetChild(7).GetComponent<SpriteRenderer>().sprite = null;
        }
        if (burgermanager.Position[0] == 6)
        {
            GameScript.MainObGameOb.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = null;
            GameScript.MainObGameOb.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = null;
        }
        // Appends the order as codes: Position, Burger - 1, Meat - 1, a cheese code, DrinkCount,
        // then a fries code and a drink code. 100 marks an absent item. For example, Position 5,
        // Burger 2, Meat 1, Cheese 1, DrinkCount 1 and DrintItem 3 append 5, 1, 0, 0, 1, 100, 3.
        GameScript.MainItemCount.Add(burgermanager.Position[0]);
        GameScript.MainItemCount.Add(burgermanager.Burger[0] -1);
        GameScript.MainItemCount.Add(burgermanager.Meat[0] - 1);

        // Positions 3 and 4 hide the cheese layer, so they record 100 instead of a cheese code.
        if (burgermanager.Position[0] == 3 || burgermanager.Position[0] == 4)
        {
            GameScript.MainItemCount.Add(100);
        }
        else
        {
            GameScript.MainItemCount.Add(burgermanager.Cheese[0] - 1);
        }
        GameScript.MainItemCount.Add(burgermanager.DrinkCount[0]);


        // Child 10 holds the drink and child 9 the fries. A drink-only order clears child 9 and
        // records 100 in the fries position, followed by the 1-based DrintItem.
        if (burgermanager.DrinkCount[0] == 1)
        {
            GameScript.MainObGameOb.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[burgermanager.DrintItem[0] - 1];
            GameScript.MainObGameOb.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = null;
            GameScript.MainItemCount.Add(100);
            GameScript.MainItemCount.Add(burgermanager.DrintItem[0]);

        }
        // Fries only: child 10 is cleared, and the 1-based SauseItem is recorded followed by 100
        // in the drink position.
        if (burgermanager.DrinkCount[0] == 2)
        {
            GameScript.MainObGameOb.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[burgermanager.SauseItem[0] - 1];
            GameScript.MainObGameOb.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = null;
            GameScript.MainItemCount.Add(burgermanager.SauseItem[0]);
            GameScript.MainItemCount.Add(100);


        }
        // Both sides: both children get sprites, and SauseItem then DrintItem are recorded. A
        // DrinkCount outside 1-3 appends only five codes for this order.
        if (burgermanager.DrinkCount[0] == 3)
        {
            GameScript.MainObGameOb.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[burgermanager.DrintItem[0] - 1];
            GameScript.MainObGameOb.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[burgermanager.SauseItem[0] - 1];
            GameScript.MainItemCount.Add(burgermanager.SauseItem[0]);
            GameScript.MainItemCount.Add(burgermanager.DrintItem[0]);
        }

    }
}
