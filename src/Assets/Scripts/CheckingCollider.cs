/*
 * Handles dropping dragged kitchen items onto a plate. While a drag is on, Update moves the shared
 * dragged object KitchenManager.ob to follow the mouse. When this object's trigger meets an object
 * named "plate", the name of the sprite it holds picks a bun, cheese, vegetable, meat or side
 * handler. Each handler turns on the matching *Full object or tray slot, then compares sprites
 * with the order HUD picked by BurgerTypes.Position[0], fading the HUD entry and showing its
 * marker child on a match. On day 1, GameManager.firstlevelcount is a tutorial step: an item is
 * only applied at its step, which then advances and moves GameManager.Arrows. Every handled drop
 * ends in gotoreachtheplace, which stops the drag and empties this holder's sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckingCollider : MonoBehaviour
{
	/// <summary>
	/// KitchenManager on the "kitchenbg" object. Update and OnTriggerEnter2D look it up again while
	/// the kitchen room is active. It holds the dragged object ob, the dragging flag, and the *Full
	/// and Hud objects that every handler writes to.
	/// </summary>
	private KitchenManager kitchenmanager;
    
    /// <summary>
    /// BurgerTypes on "World". Its Position[0], Cheese[0], Meat[0] and DrinkCount[0] choose the HUD
    /// slots and tutorial steps. It is only assigned in OnTriggerEnter2D while the kitchen room is
    /// active, and in checkDrinkHud.
    /// </summary>
    private BurgerTypes burgermanager;
    
    /// <summary>
    /// GameManager on "World", set once in Start. It supplies KitchenRoom, the sprite arrays, the
    /// tutorial step firstlevelcount, the Arrows pointer and the score tookscores.
    /// </summary>
    private GameManager GameScript;
    // Use this for initialization
    void Start()
    {
        // Found by object name, so the scene needs an object called "World" carrying GameManager.
        // Update and every trigger dereference GameScript from then on.
        GameScript = GameObject.Find("World").GetComponent<GameManager>();
    }

    /// <summary>
    /// Runs when another 2D collider enters this trigger. Nothing happens unless this object holds
    /// a sprite and the other object is named exactly "plate". The sprite's name then selects a
    /// handler, and each listed case ends in gotoreachtheplace. A sprite name not listed falls
    /// through the switch and leaves the drag running.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        
        // A null sprite marks this holder as empty. gotoreachtheplace sets it to null after a
        // drop, so a second trigger entry does not apply the same item again.
        if (this.gameObject.GetComponent<SpriteRenderer>().sprite != null)
        {
            // References are refreshed only while the kitchen room is active; otherwise the
            // handlers use whatever an earlier call stored.
            if (GameScript.KitchenRoom.activeSelf)
            {   
                kitchenmanager = GameObject.Find("kitchenbg").GetComponent<KitchenManager>();
                burgermanager = GameObject.Find("World").GetComponent<BurgerTypes>();
            }
            
            // Matched by GameObject name, so renaming the plate in the scene stops every drop from
            // registering.
            if (col.gameObject.name == "plate")
            {
                string spriteName = this.gameObject.GetComponent<SpriteRenderer>().sprite.name; 
                switch (spriteName)
                {
                    
                    // All eight buns share one handler, which maps "bunN" to BunSpritesFull[N-1].
                    case "bun1":
                    case "bun2":
                    case "bun3":
                    case "bun4":
                    case "bun5":
                    case "bun6":
                    case "bun7":
                    case "bun8":
                        gotoBunCheck(this.gameObject.GetComponent<SpriteRenderer>().sprite.name);
                        gotoreachtheplace();
                        break;
                    // Slices are renamed before the check: "slice3" becomes "cheese1", which uses
                    // CheeseSpritesFull[2], and "slice4" becomes "cheese2", which uses
                    // CheeseSpritesFull[3].
                    case "slice3":
                    case "slice4":
                            if (this.gameObject.GetComponent<SpriteRenderer>().sprite.name == "slice3")
                            {
                                gotoCheeseCheck("cheese1");
                            }
                            else
                            {
                                gotoCheeseCheck("cheese2");
                            }
                        gotoreachtheplace();
                        break;
                    // Vegetables only switch on their own *Full object; gotoItemCheck gives them
                    // no sprite, so the *Full object keeps the sprite it already has.
                    case "onion":
                    case "tomato":
                    case "leaf":
                        gotoItemCheck(this.gameObject.GetComponent<SpriteRenderer>().sprite.name);
                        gotoreachtheplace();
                        break;
                    // "meatN" selects MeatsSpritesFull[N-1] for MeatsFull.
                    case "meat1":
                    case "meat2":
                    case "meat3":
                    case "meat4":
                        gotoMeatCheck(this.gameObject.GetComponent<SpriteRenderer>().sprite.name);
                        gotoreachtheplace();
                        break;
                    // Drinks go to tray slot CenterObj[9] and fries/ketchup to CenterObj[10]. The
                    // handler runs before gotoreachtheplace, so checkDrinkHud can still read ob's
                    // sprite.
                    case "cola1":
                    case "cola2":
                    case "coffee":
                    case "ketchup1":
                    case "ketchup2":
                    case "fries":
                        gotoPlacetheItems(this.gameObject.GetComponent<SpriteRenderer>().sprite.name);
                        gotoreachtheplace();
                        break;
                }
            }
        }
    }
    
    
    

    /// <summary>
    /// Ends the drag after a handled drop. It resets ob's scale to 1, clears dragging so Update
    /// stops moving ob, hides ob, empties this holder's sprite so OnTriggerEnter2D ignores it, and
    /// sets KitchenManager.colliders to true. It depends on kitchenmanager having been assigned
    /// earlier by Update or OnTriggerEnter2D.
    /// </summary>
    void gotoreachtheplace()
    {
        kitchenmanager.ob.transform.localScale = new Vector2(1f, 1f);
        kitchenmanager.dragging = false;
        kitchenmanager.ob.SetActive(false);
        this.gameObject.GetComponent<SpriteRenderer>().sprite = null;
        kitchenmanager.colliders = true;
    }

    // Update is called once per frame
    void Update()
    {
        // While the kitchen room is active, the KitchenManager is fetched by name every frame, and
        // ob follows the mouse during a drag.
        if (GameScript.KitchenRoom.activeSelf)
        {
            kitchenmanager = GameObject.Find("kitchenbg").GetComponent<KitchenManager>();
            
            if (kitchenmanager.dragging)
            {
                // Vector2.Distance drops z, so this is the x/y distance from ob to the camera,
                // reused as a distance along the mouse ray. For example, ob at (2, 0) and the
                // camera at (0, 0) give 2, so rayPoint lies 2 units from the camera along the ray.
                kitchenmanager.distance = Vector2.Distance(kitchenmanager.ob.transform.position, Camera.main.transform.position);
                Ray rayP = Camera.main.ScreenPointToRay(Input.mousePosition);
                kitchenmanager.rayPoint = rayP.GetPoint(kitchenmanager.distance);
                // The item is drawn one unit above the ray point and pinned at z = -1.9, whatever
                // z rayPoint has.
                kitchenmanager.ob.transform.position = new Vector3(kitchenmanager.rayPoint.x, kitchenmanager.rayPoint.y+1f, -1.9f);
            }
        }
    }

    /// <summary>
    /// Shows the dropped bun on BunsFull and updates the bun slot of the active order HUD. On day
    /// 1, bun1 to bun4 only apply when firstlevelcount equals the bun's number (bun3 needs step 3),
    /// and they then move the tutorial to the cheese step. On other days they always apply. bun5 to
    /// bun8 apply on any day, with no step check and no arrow change.
    /// </summary>
    void gotoBunCheck(string bunName)
    {
        if (bunName == "bun1")
        {
            // Day-1 gate. With step 2 and bun1, both blocks are skipped, BunsFull keeps its
            // earlier sprite, and the HUD comparison below still runs against it.
            if (GameMain.day == 1 && GameScript.firstlevelcount == 1)
            {
                kitchenmanager.BunsFull.SetActive(true);
                kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[0];
                gotoshowArrowforCheese();
            }
            if (GameMain.day != 1)
            {
                kitchenmanager.BunsFull.SetActive(true);
                kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[0];
            }
        }

        if (bunName == "bun2")
        {
            if (GameMain.day == 1 && GameScript.firstlevelcount == 2)
            {
                kitchenmanager.BunsFull.SetActive(true);
                kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[1];
                gotoshowArrowforCheese();
            }
            
            if (GameMain.day != 1)
            {
                    kitchenmanager.BunsFull.SetActive(true);
                    kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[1];
            }
        }


        if (bunName == "bun3")
        {
            if (GameMain.day == 1 && GameScript.firstlevelcount == 3)
            {
                kitchenmanager.BunsFull.SetActive(true);
                kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[2];
                gotoshowArrowforCheese();
            }
            if (GameMain.day != 1)
            {
                kitchenmanager.BunsFull.SetActive(true);
                kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[2];
            }
        }

        if (bunName == "bun4")
        {
            if (GameMain.day == 1 && GameScript.firstlevelcount == 4)
            {
                kitchenmanager.BunsFull.SetActive(true);
                kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[3];
                gotoshowArrowforCheese();
            }
            if (GameMain.day != 1)
            {
                kitchenmanager.BunsFull.SetActive(true);
                kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[3];
            }
        }

        if (bunName == "bun5")
        {
                kitchenmanager.BunsFull.SetActive(true);
                kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[4];
        }

        if (bunName == "bun6")
        {
                kitchenmanager.BunsFull.SetActive(true);
                kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[5];
        }

        if (bunName == "bun7")
        {
                kitchenmanager.BunsFull.SetActive(true);
                kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[6];
        }

        if (bunName == "bun8")
        {
                kitchenmanager.BunsFull.SetActive(true);
                kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesFull[7];
        }
        
        
        // A Position[0] of 1 or 2 selects Hud1; any other value selects Hud2. The bun slot is
        // child 0 in both. On a match, the slot fades to half alpha and its marker shows (child 6
        // in Hud1, child 5 in Hud2). Otherwise, full alpha returns and the marker hides, so a
        // wrong bun dropped after a right one undoes the mark.
        if (burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)
        {
            // Sprite objects are compared, not names, so the HUD slot must hold the same Sprite
            // instance that GameManager.BunSpritesFull supplies.
            if (kitchenmanager.Hud1.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite)
            {
                kitchenmanager.Hud1.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                kitchenmanager.Hud1.transform.GetChild(6).gameObject.SetActive(true);
            }
            else
            {
                {
                    kitchenmanager.Hud1.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    kitchenmanager.Hud1.transform.GetChild(6).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (kitchenmanager.Hud2.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == kitchenmanager.BunsFull.GetComponent<SpriteRenderer>().sprite)
            {
                kitchenmanager.Hud2.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                kitchenmanager.Hud2.transform.GetChild(5).gameObject.SetActive(true);
            }
            else
            {
                {
                    kitchenmanager.Hud2.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    kitchenmanager.Hud2.transform.GetChild(5).gameObject.SetActive(false);
                }
            }
        }
    }
    
    /// <summary>
    /// Follows the gotoBunCheck pattern for cheese. On day 1, cheese1 needs step 5 and cheese2
    /// needs step 6, as set by gotoshowArrowforCheese, and a match then advances to step 7. The HUD
    /// check uses Hud1 child 5 with marker 11 for Position 1 or 2, and Hud2 child 4 with marker 9
    /// for Position 5 or 6.
    /// </summary>
    void gotoCheeseCheck(string CheeseName)
    {
        if (CheeseName == "cheese1")
        {
            if (GameMain.day == 1 && GameScript.firstlevelcount == 5)
            {
                kitchenmanager.CheeseFull.SetActive(true);
                // The step advances before the sprite is set. gotoshowArrowforOther only touches
                // firstlevelcount and Arrows, so the order of these two calls does not change the
                // result.
                gotoshowArrowforOther(7);
                kitchenmanager.CheeseFull.GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[2];
            }

            if (GameMain.day != 1)
            {
                kitchenmanager.CheeseFull.SetActive(true);
                kitchenmanager.CheeseFull.GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[2];
            }
        }

        if (CheeseName == "cheese2")
        {
            if (GameMain.day == 1 && GameScript.firstlevelcount == 6)
            {
                kitchenmanager.CheeseFull.SetActive(true);
                gotoshowArrowforOther(7);
                kitchenmanager.CheeseFull.GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[3];
            }
            if (GameMain.day != 1)
            {
                kitchenmanager.CheeseFull.SetActive(true);
                kitchenmanager.CheeseFull.GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[3];
            }
        }
        
        if (burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)
        {
            if (kitchenmanager.Hud1.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite ==
                kitchenmanager.CheeseFull.GetComponent<SpriteRenderer>().sprite)
            {
                kitchenmanager.Hud1.transform.GetChild(5).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                kitchenmanager.Hud1.transform.GetChild(11).gameObject.SetActive(true);
            }
            else
            {
                {
                    kitchenmanager.Hud1.transform.GetChild(5).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    kitchenmanager.Hud1.transform.GetChild(11).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // Positions 3 and 4 reach this else branch but fail this test, so a cheese drop
            // changes no HUD for them.
            if (burgermanager.Position[0] == 5 || burgermanager.Position[0] == 6)
            {
                if (kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite == kitchenmanager.CheeseFull.GetComponent<SpriteRenderer>().sprite)
                {
                    kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                    kitchenmanager.Hud2.transform.GetChild(9).gameObject.SetActive(true);
                }
                else
                {
                    kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    kitchenmanager.Hud2.transform.GetChild(9).gameObject.SetActive(false);
                }
            }
        }
    }
    
    /// <summary>
    /// Chooses the day-1 cheese step from the order. Cheese[0] of 1 gives step 5, which accepts
    /// slice3; Cheese[0] of 2 gives step 6, which accepts slice4. The arrow moves to a fixed point
    /// for that step. Any other value leaves the step at the bun's number, so no cheese drop passes
    /// the day-1 gate.
    /// </summary>
    void gotoshowArrowforCheese()
    {

        if(burgermanager.Cheese[0] == 1)
        {
            GameScript.firstlevelcount = 5;
            GameScript.Arrows.transform.position = new Vector2(-5.3f, 1.83f);   
        }

        if(burgermanager.Cheese[0] == 2)
        {
            GameScript.firstlevelcount = 6;
            GameScript.Arrows.transform.position = new Vector2(-3.32f, 1.83f); 
        }
    }
    
    /// <summary>
    /// Stores the day-1 tutorial step and moves the arrow for it. An i of 7, 8 or 9 is stored as
    /// given. An i of 10 is never stored; it becomes 10 + Meat[0], so Meat[0] = 3 gives step 13,
    /// which gotoMeatCheck accepts only for meat3. Any other i, or a Meat[0] outside 1 to 4,
    /// changes nothing.
    /// </summary>
    void gotoshowArrowforOther(int i)
    {
        if (i==7)
        {
            GameScript.firstlevelcount = 7;
            GameScript.Arrows.transform.position = new Vector2(-1.22f, 0.2f);
        }
        
        if (i==8)
        {
            GameScript.firstlevelcount = 8;
            GameScript.Arrows.transform.position = new Vector2(-5.44f, -0.24f);
        }
        
        if (i==9)
        {
            GameScript.firstlevelcount = 9;
            GameScript.Arrows.transform.position = new Vector2(0.34f, 1.32f);
        }

        if (i ==10)
        {
            if(burgermanager.Meat[0] ==1)
            {
                GameScript.firstlevelcount = 11;
                GameScript.Arrows.transform.position = new Vector2(-6.7f, -1.68f); 
            }

            if(burgermanager.Meat[0] ==2)
            {
                GameScript.firstlevelcount = 12;
                GameScript.Arrows.transform.position = new Vector2(-3.52f, -1.84f); 
            }

            if(burgermanager.Meat[0] == 3)
            {
                GameScript.firstlevelcount = 13;
                GameScript.Arrows.transform.position = new Vector2(-0.03f, -1.79f); 
            }

            if(burgermanager.Meat[0] == 4)
            {
                GameScript.firstlevelcount = 14;
                GameScript.Arrows.transform.position = new Vector2(3.73f, -1.74f); 
            }
        }
    }

    /// <summary>
    /// Handles onion, tomato and leaf. On day 1, each is accepted only at its own step (onion 7,
    /// tomato 8, leaf 9); on other days it is always accepted. An accepted item switches on its
    /// *Full object and compares that object's sprite with the HUD slot for the order layout.
    /// Afterwards, if it is day 1 and still that step, the tutorial advances one step.
    /// </summary>
    void gotoItemCheck(string ItemNames)
    {

        if (ItemNames == "onion")
        {
            // && binds tighter than ||, so this reads as (day 1 and step 7) or any other day.
            if (GameMain.day == 1 && GameScript.firstlevelcount == 7 || GameMain.day != 1)
            {
                kitchenmanager.OnionFull.SetActive(true);

                // The onion slot depends on Position[0]. Position 1 uses Hud1 child 4 with marker
                // 10, and 2 uses Hud1 child 3 with marker 9. Positions 4 and 5 use Hud2 child 3
                // with marker 8, and 3 uses Hud2 child 4 with marker 9. Position 6 matches none of
                // these and leaves the HUD unchanged.
                if(burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)
                {
                    if (burgermanager.Position[0] == 1)
                    {
                        if (kitchenmanager.Hud1.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite ==
                            kitchenmanager.OnionFull.GetComponent<SpriteRenderer>().sprite)
                        {
                            kitchenmanager.Hud1.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                            kitchenmanager.Hud1.transform.GetChild(10).gameObject.SetActive(true);
                        }
                        else
                        {
                            kitchenmanager.Hud1.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud1.transform.GetChild(10).gameObject.SetActive(false);
                        }
                    }
 
                    if (burgermanager.Position[0] == 2)
                    {
                        if (kitchenmanager.Hud1.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite ==
                            kitchenmanager.OnionFull.GetComponent<SpriteRenderer>().sprite)
                        {
                            kitchenmanager.Hud1.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                            kitchenmanager.Hud1.transform.GetChild(9).gameObject.SetActive(true);
                        }
                        else
                        {
                            kitchenmanager.Hud1.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud1.transform.GetChild(9).gameObject.SetActive(false);
                        }
                    }
                }
                else
                {
                    if (burgermanager.Position[0] == 4 || burgermanager.Position[0] == 5)
                    {
                        if (kitchenmanager.Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite ==
                            kitchenmanager.OnionFull.GetComponent<SpriteRenderer>().sprite)
                        {
                            kitchenmanager.Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                            kitchenmanager.Hud2.transform.GetChild(8).gameObject.SetActive(true);
                        }
                        else
                        {
                            kitchenmanager.Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud2.transform.GetChild(8).gameObject.SetActive(false);
                        }
                    }
 
                    if (burgermanager.Position[0] == 3)
                    {
                        if (kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite == kitchenmanager.OnionFull.GetComponent<SpriteRenderer>().sprite)
                        {
                            kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                            kitchenmanager.Hud2.transform.GetChild(9).gameObject.SetActive(true);
                        }
                        else
                        {
                            kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud2.transform.GetChild(9).gameObject.SetActive(false);
                        }
                    }
                }
            }

            // Runs after the HUD update. Nothing above changes the step, so an accepted day-1
            // onion always moves the tutorial from 7 to 8.
            if (GameMain.day == 1 && GameScript.firstlevelcount == 7)
            {
                gotoshowArrowforOther(8);
            }
        }

        if (ItemNames == "tomato")
        {
            if (GameMain.day == 1 && GameScript.firstlevelcount == 8 || GameMain.day != 1)
            {
                kitchenmanager.TomatoFull.SetActive(true);
                // Tomato swaps the Hud1 slots used by onion: Position 1 uses child 3 with marker
                // 9, and 2 uses child 4 with marker 10. In Hud2, Positions 3 and 6 use child 3
                // with marker 8, and 4 uses child 4 with marker 9. Position 5 leaves the HUD
                // unchanged.
                if(burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)
                {
                    if (burgermanager.Position[0] == 1)
                    {
                        if (kitchenmanager.Hud1.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite ==
                            kitchenmanager.TomatoFull.GetComponent<SpriteRenderer>().sprite)
                        {
                            kitchenmanager.Hud1.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                            kitchenmanager.Hud1.transform.GetChild(9).gameObject.SetActive(true);
                        }
                        else
                        {
                            kitchenmanager.Hud1.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud1.transform.GetChild(9).gameObject.SetActive(false);
                        }
                    }
					if (burgermanager.Position[0] == 2)
					{
						if (kitchenmanager.Hud1.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite ==
						    kitchenmanager.TomatoFull.GetComponent<SpriteRenderer>().sprite)
						{
							kitchenmanager.Hud1.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
							kitchenmanager.Hud1.transform.GetChild(10).gameObject.SetActive(true);
						}
						else
						{
							kitchenmanager.Hud1.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
							kitchenmanager.Hud1.transform.GetChild(10).gameObject.SetActive(false);
						}
					}
                }
                else
                {
                    if (burgermanager.Position[0] == 3 || burgermanager.Position[0] == 6)
                    {
                        if (kitchenmanager.Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite ==
                            kitchenmanager.TomatoFull.GetComponent<SpriteRenderer>().sprite)
                        {
                            kitchenmanager.Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                            kitchenmanager.Hud2.transform.GetChild(8).gameObject.SetActive(true);
                        }
                        else
                        {
                            kitchenmanager.Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud2.transform.GetChild(8).gameObject.SetActive(false);
                        }
                    }
					if (burgermanager.Position[0] == 4)
					{
						if (kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite ==
						    kitchenmanager.TomatoFull.GetComponent<SpriteRenderer>().sprite)
						{
							kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
							kitchenmanager.Hud2.transform.GetChild(9).gameObject.SetActive(true);
						}
						else
						{
							kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
							kitchenmanager.Hud2.transform.GetChild(9).gameObject.SetActive(false);
						}
					}
                }
            }
            // Moves day 1 from step 8 to 9 only after the tomato was accepted at step 8.
            if (GameMain.day == 1 && GameScript.firstlevelcount == 8)
            {
                gotoshowArrowforOther(9);
            }
            
        }

		if (ItemNames == "leaf")
		{
			if (GameMain.day == 1 && GameScript.firstlevelcount == 9 || GameMain.day != 1)
			{
	            kitchenmanager.LeafFull.SetActive(true);
	            // Leaf uses one slot per HUD whatever the exact Position is: Hud1 child 2 with
	            // marker 8, or Hud2 child 2 with marker 7.
	            if(burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)
	            {
		            if (kitchenmanager.Hud1.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite ==
		                kitchenmanager.LeafFull.GetComponent<SpriteRenderer>().sprite)
		            {
			            kitchenmanager.Hud1.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
			            kitchenmanager.Hud1.transform.GetChild(8).gameObject.SetActive(true);
		            }
		            else
		            {
			            kitchenmanager.Hud1.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			            kitchenmanager.Hud1.transform.GetChild(8).gameObject.SetActive(false);
		            }
	            }
	            else
	            {
		            if (kitchenmanager.Hud2.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite ==
		                kitchenmanager.LeafFull.GetComponent<SpriteRenderer>().sprite)
		            {
			            kitchenmanager.Hud2.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
			            kitchenmanager.Hud2.transform.GetChild(7).gameObject.SetActive(true);
		            }
		            else
		            {
			            kitchenmanager.Hud2.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			            kitchenmanager.Hud2.transform.GetChild(7).gameObject.SetActive(false);
		            }
	            }
			}
	        // Step 9 calls gotoshowArrowforOther(10), which stores a meat step from 11 to 14
	        // picked from Meat[0] instead of storing 10.
	        if (GameMain.day == 1 && GameScript.firstlevelcount == 9)
	        {
		        gotoshowArrowforOther(10);
	        }
	 
		}
        
    }

    /// <summary>
    /// Shows the patty on MeatsFull, with meatN using MeatsSpritesFull[N-1]. On day 1, meatN is
    /// accepted only at step 10 + N, the step gotoshowArrowforOther(10) derived from Meat[0]. A
    /// match moves to step 15 with the arrow at a fixed point. Other days always accept. The HUD
    /// check below runs even when the gate rejected the drop, using MeatsFull's current sprite.
    /// </summary>
    void gotoMeatCheck(string MeatName)
    {
        if (MeatName == "meat1")
        {
            if (GameMain.day == 1 && GameScript.firstlevelcount == 11 || GameMain.day != 1)
            {
                if (GameMain.day == 1)
                {
	                GameScript.firstlevelcount = 15;
	                GameScript.Arrows.transform.position = new Vector2(7.28f, -1.33f);
                }

                kitchenmanager.MeatsFull.SetActive(true);
                kitchenmanager.MeatsFull.GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[0];
            }
        }

        if (MeatName == "meat2")
        {
            if (GameMain.day == 1 && GameScript.firstlevelcount == 12 || GameMain.day != 1)
            {
                if (GameMain.day == 1)
                {
	                GameScript.firstlevelcount = 15;
	                GameScript.Arrows.transform.position = new Vector2(7.28f, -1.33f);
                }

                kitchenmanager.MeatsFull.SetActive(true);
                kitchenmanager.MeatsFull.GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[1];
            }
        }

        if (MeatName == "meat3")
        {
            if (GameMain.day == 1 && GameScript.firstlevelcount == 13 || GameMain.day != 1)
            {
                if (GameMain.day == 1)
                {
	                GameScript.firstlevelcount = 15;
	                GameScript.Arrows.transform.position = new Vector2(7.28f, -1.33f);
                }
                kitchenmanager.MeatsFull.SetActive(true);
                kitchenmanager.MeatsFull.GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[2];
            }
        }

        if (MeatName == "meat4")
        {
            if (GameMain.day == 1 && GameScript.firstlevelcount == 14 || GameMain.day != 1)
            {
                if (GameMain.day == 1)
                {
	                GameScript.firstlevelcount = 15;
	                GameScript.Arrows.transform.position = new Vector2(7.28f, -1.33f);
                }
                kitchenmanager.MeatsFull.SetActive(true);
                kitchenmanager.MeatsFull.GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[3];
            }
        }
        
        
        // The meat slot is child 1 in both HUDs. Its marker is child 7 in Hud1 and child 6 in
        // Hud2. Position 1 or 2 picks Hud1; anything else picks Hud2.
        if(burgermanager.Position[0] == 1 || burgermanager.Position[0] ==2)
        {
            if (kitchenmanager.Hud1.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite ==
                kitchenmanager.MeatsFull.GetComponent<SpriteRenderer>().sprite)
            {
                kitchenmanager.Hud1.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                kitchenmanager.Hud1.transform.GetChild(7).gameObject.SetActive(true);
            }
            else
            {
                {
                    kitchenmanager.Hud1.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    kitchenmanager.Hud1.transform.GetChild(7).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (kitchenmanager.Hud2.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite ==
                kitchenmanager.MeatsFull.GetComponent<SpriteRenderer>().sprite)
            {
                kitchenmanager.Hud2.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                kitchenmanager.Hud2.transform.GetChild(6).gameObject.SetActive(true);
            }
            else
            {
                {
                    kitchenmanager.Hud2.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                    kitchenmanager.Hud2.transform.GetChild(6).gameObject.SetActive(false);
                }
            }
        }

        
    }
    
    /// <summary>
    /// Places drinks and sides on the tray: drinks on CenterObj[9] from DrinkSprite, and
    /// fries/ketchup on CenterObj[10] from FriesSprite. Only cola1 (step 17) and ketchup1 (step 18)
    /// are gated on day 1, and either one moves to step 19. cola2, coffee, ketchup2 and fries apply
    /// on any day. checkDrinkHud runs on every call, including a rejected cola1 or ketchup1.
    /// </summary>
    void gotoPlacetheItems(string drinkName)
    {
        if (drinkName == "cola1")
        {
            // cola1 sets step 19 after filling the slot, while ketchup1 sets it first. Both end at
            // step 19 with the same arrow position.
            if (GameMain.day == 1 && GameScript.firstlevelcount == 17 || GameMain.day != 1)
            {
                kitchenmanager.CenterObj[9].SetActive(true);
                kitchenmanager.CenterObj[9].GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[0];
                if (GameMain.day == 1)
                {
	                GameScript.firstlevelcount = 19;
	                GameScript.Arrows.transform.position = new Vector2(7.8f, -4.23f);
                }
            }
        }

        if (drinkName == "cola2")
        {
            kitchenmanager.CenterObj[9].SetActive(true);
            kitchenmanager.CenterObj[9].GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[1];
        }

        if (drinkName == "coffee")
        {
            kitchenmanager.CenterObj[9].SetActive(true);
            kitchenmanager.CenterObj[9].GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[2];
        }

        if (drinkName == "ketchup1")
        {
            if (GameMain.day == 1 && GameScript.firstlevelcount == 18 || GameMain.day != 1)
            {
                if (GameMain.day == 1)
                {
	                GameScript.firstlevelcount = 19;
	                GameScript.Arrows.transform.position = new Vector2(7.8f, -4.23f);
                }
                kitchenmanager.CenterObj[10].SetActive(true);
                kitchenmanager.CenterObj[10].GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[0];
            }
        }

        if (drinkName == "ketchup2")
        {
            kitchenmanager.CenterObj[10].SetActive(true);
            kitchenmanager.CenterObj[10].GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[1];
        }
        
        if (drinkName == "fries")
        {
            kitchenmanager.CenterObj[10].SetActive(true);
            kitchenmanager.CenterObj[10].GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[2];
        }
        
        checkDrinkHud();
    }

    /// <summary>
    /// Scores the drop and marks the side/drink HUD, after fetching BurgerTypes again. When
    /// DrinkCount[0] is 3, it adds 20 points and checks Hud3 against ob's sprite. Otherwise it adds
    /// 10 points and checks Hud4. The points are added before and apart from the sprite comparison,
    /// so every call raises tookscores.
    /// </summary>
    void checkDrinkHud()
    {

        burgermanager = GameObject.Find("World").GetComponent<BurgerTypes>();
        
        if (burgermanager.DrinkCount[0] == 3)
        {
            GameScript.tookscores += 20;
            
            // Hud3 has two slots, children 0 and 1, with markers 2 and 3. ob still holds the
            // dropped item's sprite because gotoreachtheplace has not run yet. A match fades that
            // slot and shows its marker. No match resets both slots, clearing marks left by
            // earlier drops.
            if (kitchenmanager.Hud3.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == kitchenmanager.ob.GetComponent<SpriteRenderer>().sprite)
            {
                kitchenmanager.Hud3.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                kitchenmanager.Hud3.transform.GetChild(2).gameObject.SetActive(true);
            }
            else if (kitchenmanager.Hud3.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite == kitchenmanager.ob.GetComponent<SpriteRenderer>().sprite)
            {
                kitchenmanager.Hud3.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                kitchenmanager.Hud3.transform.GetChild(3).gameObject.SetActive(true);
            }
            else
            {
                kitchenmanager.Hud3.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                kitchenmanager.Hud3.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                kitchenmanager.Hud3.transform.GetChild(2).gameObject.SetActive(false);
                kitchenmanager.Hud3.transform.GetChild(3).gameObject.SetActive(false);
            }
        }
        else
        {
            GameScript.tookscores += 10;

            // Hud4 has one slot, child 0, with marker child 1. It counts as matched when it shows
            // the same sprite as IntrayArr[5] or IntrayArr[6], whatever item was dropped.
            if (kitchenmanager.Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == GameScript.IntrayArr[5].GetComponent<SpriteRenderer>().sprite || kitchenmanager.Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == GameScript.IntrayArr[6].GetComponent<SpriteRenderer>().sprite)
            {
                kitchenmanager.Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
                kitchenmanager.Hud4.transform.GetChild(1).gameObject.SetActive(true);
            }
            else
            {
                kitchenmanager.Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                kitchenmanager.Hud4.transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }
}
