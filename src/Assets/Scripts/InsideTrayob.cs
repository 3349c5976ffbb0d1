/*
 * Handles a click on a kitchen item object, marking the matching slot on an order display as
 * filled. On each click it looks up the BurgerTypes and GameManager components on "World" and the
 * KitchenManager on "kitchenbg" by scene name. It does nothing on day 1 or until the kitchen's
 * started flag is set. While MakeBtn is false, the clicked object hides itself and, based on its
 * own name and BurgerTypes.Position[0], turns one Hud1 or Hud2 child opaque white and hides a
 * paired child. Once FinishCook is true, the coffee and ketchups objects fill a matching
 * half-transparent slot on Hud3 or Hud4, chosen by DrinkCount[0], then blank and hide themselves.
 */
using UnityEngine;

public class InsideTrayob : MonoBehaviour
{


    /// <summary>
    /// Supplies Position[0], which picks the display and slot for burger parts, and DrinkCount[0],
    /// which picks the display for coffee and ketchups.
    /// </summary>
    private BurgerTypes burgermanager;
    /// <summary>
    /// Holds the started, MakeBtn and FinishCook flags that gate each branch, plus the Hud1 to Hud4
    /// display objects whose children are edited.
    /// </summary>
    private KitchenManager kitchenmanager;
    /// <summary>
    /// Only IntrayArr entries 5 and 6 are read, as reference sprites for coffee and ketchups.
    /// </summary>
    private GameManager GameScript;

    /// <summary>
    /// Unity calls this when the object's collider is clicked, so the object must have a collider.
    /// The same script serves every item, and the branches below are selected by the GameObject's
    /// name.
    /// </summary>
    private void OnMouseDown()
    {
        // The lookups are repeated on every click rather than cached. They assume objects named
        // "World" and "kitchenbg" exist and carry these components.
        burgermanager = GameObject.Find("World").GetComponent<BurgerTypes>();
        kitchenmanager = GameObject.Find("kitchenbg").GetComponent<KitchenManager>();

        GameScript = GameObject.Find("World").GetComponent<GameManager>();
      

        // Clicks have no effect at all on day 1.
        if (GameMain.day != 1)
        {
       
            // Nothing responds before the kitchen has started, including the drink and ketchup
            // branch further down.
            if (kitchenmanager.started)
            {

                // Ingredient clicks count only before MakeBtn is set.
                if (!kitchenmanager.MakeBtn)      //if make button click then it will not works
                {


                    // The object is hidden before its name is checked. A click on any object under
                    // this script hides it here, even if no name or position case below matches.
                    gameObject.SetActive(false);                                             //for mainburger material bun
                    // Hud1 serves Position[0] values 1 and 2, and Hud2 serves every other value.
                    // On Hud1, filling slot n hides marker child n + 6, so bun pairs 0 with 6. On
                    // Hud2 the offset is 5, so bun pairs 0 with 5.
                    if (this.gameObject.name == "bun1")
                    {
                        // Marking a slot sets its colour to opaque white, which removes any tint
                        // or transparency, and then hides the paired child.
                        if (burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)
                        {

                            kitchenmanager.Hud1.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud1.transform.GetChild(6).gameObject.SetActive(false);
                        

                        }
                        else
                        {
                          

                            kitchenmanager.Hud2.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud2.transform.GetChild(5).gameObject.SetActive(false);
                 


                        }
                    }



                    // The second slot is used, child 1, paired with marker 7 on Hud1 or 6 on Hud2.
                    if (this.gameObject.name == "meat1")
                    {                                                     // materialburger meat
                        if (burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)
                        {
                            kitchenmanager.Hud1.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud1.transform.GetChild(7).gameObject.SetActive(false);
                                              

                        }
                        else
                        {
                            kitchenmanager.Hud2.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud2.transform.GetChild(6).gameObject.SetActive(false);
                         
                        }
                    }





                    // The third slot is used, child 2, paired with marker 8 on Hud1 or 7 on Hud2.
                    if (this.gameObject.name == "leaf")                                     // materialburger
                    {
                        if (burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)
                        {
                            kitchenmanager.Hud1.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud1.transform.GetChild(8).gameObject.SetActive(false);
                                                  

                        }
                        else
                        {
                            kitchenmanager.Hud2.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud2.transform.GetChild(7).gameObject.SetActive(false);
                            
                        }
                    }



                    // Onion and tomato share slots 3 and 4, and which one each takes depends on
                    // the layout. For Position 1 the onion takes slot 4 (marker 10) and the tomato
                    // takes slot 3. For Position 2 they swap.
                    if (this.gameObject.name == "onion")
                    {

                        //material burger
                        if (burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)
                        {

                            // These two checks are mutually exclusive, since the outer test allows
                            // only 1 or 2.
                            if (burgermanager.Position[0] == 1)
                            {
                                kitchenmanager.Hud1.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud1.transform.GetChild(10).gameObject.SetActive(false);
                            
                            }

                            if (burgermanager.Position[0] == 2)
                            {

                                kitchenmanager.Hud1.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud1.transform.GetChild(9).gameObject.SetActive(false);

                            }


                        }
                        else
                        {
                            // On Hud2 the onion takes slot 3 (marker 8) for Position 4 or 5, and
                            // slot 4 (marker 9) for Position 3. For any other value, such as 6, it
                            // changes nothing.
                            if (burgermanager.Position[0] == 4 || burgermanager.Position[0] == 5)
                            {
                                kitchenmanager.Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud2.transform.GetChild(8).gameObject.SetActive(false);
                            

                            }

                            if (burgermanager.Position[0] == 3)
                            {
                                kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud2.transform.GetChild(9).gameObject.SetActive(false);
                          

                            }


                        }//material burger  end

                    }





                    // Tomato mirrors the onion case. For example, with Position[0] = 2, a tomato
                    // click fills Hud1 child 4 and hides child 10.
                    if (this.gameObject.name == "tomato")
                    {
                        if (burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)
                        {
                            if (burgermanager.Position[0] == 1)
                            {
                                kitchenmanager.Hud1.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud1.transform.GetChild(9).gameObject.SetActive(false);
                         
                            }

                            if (burgermanager.Position[0] == 2)
                            {
                                kitchenmanager.Hud1.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud1.transform.GetChild(10).gameObject.SetActive(false);
                          


                            }
                        }
                        else
                        {
                            // Tomato uses Hud2 slot 3 for Position 3 or 6 and slot 4 for Position
                            // 4. For Position 5 it changes nothing, although the object has
                            // already been hidden.
                            if (burgermanager.Position[0] == 3 || burgermanager.Position[0] == 6)
                            {
                                kitchenmanager.Hud2.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud2.transform.GetChild(8).gameObject.SetActive(false);
                          


                            }

                            if (burgermanager.Position[0] == 4)
                            {
                                kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud2.transform.GetChild(9).gameObject.SetActive(false);
                               

                            }
                        }

                    }




                    // On Hud1 this item always fills the sixth slot, child 5, with marker 11.
                    if (this.gameObject.name == "slice3")
                    {
                        if (burgermanager.Position[0] == 1 || burgermanager.Position[0] == 2)

                        {
                            kitchenmanager.Hud1.transform.GetChild(5).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                            kitchenmanager.Hud1.transform.GetChild(11).gameObject.SetActive(false);
                            

                        }
                        else
                        {
                            // On Hud2 this item fills slot 4 only for Position 5 or 6. For
                            // Position 3 or 4 nothing is marked.
                            if (burgermanager.Position[0] == 5 || burgermanager.Position[0] == 6)
                            {
                                kitchenmanager.Hud2.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud2.transform.GetChild(9).gameObject.SetActive(false);
                              

                            }
                        }
                    }




                }




                // This check is separate from the MakeBtn check, so after cooking finishes the
                // coffee and ketchups clicks run whatever MakeBtn's value is.
                if (kitchenmanager.FinishCook)
                {


                    // Coffee is identified by comparing sprites with GameScript.IntrayArr[5].
                    if (this.gameObject.name == "coffee")
                    {
                        // A DrinkCount[0] of 3 uses the two-slot Hud3 display, with slots 0 and 1
                        // and markers 2 and 3. Any other value uses the one-slot Hud4 display.
                        if (burgermanager.DrinkCount[0] == 3)                              //3 piece drink
                        {

                            // A slot qualifies only when its alpha equals 0.5f exactly and its
                            // sprite is the coffee sprite. The else-if means one click fills at
                            // most one slot, trying slot 0 before slot 1.
                            if (kitchenmanager.Hud3.transform.GetChild(0).GetComponent<SpriteRenderer>().color.a == 0.5f &&
                                kitchenmanager.Hud3.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == GameScript.IntrayArr[5].GetComponent<SpriteRenderer>().sprite)
                            {
                                kitchenmanager.Hud3.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud3.transform.GetChild(2).gameObject.SetActive(false);
                               
                            }

                            else if (kitchenmanager.Hud3.transform.GetChild(1).GetComponent<SpriteRenderer>().color.a == 0.5f &&
                                kitchenmanager.Hud3.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite == GameScript.IntrayArr[5].GetComponent<SpriteRenderer>().sprite)
                            {
                                // Reached only when slot 0 did not qualify, so a second matching
                                // click fills the second slot.
                                kitchenmanager.Hud3.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud3.transform.GetChild(3).gameObject.SetActive(false);

                            }

                        

                        }
                        else                                                              //1 piece drink
                        {
                            // The single Hud4 slot is child 0, and its marker is child 1.
                            if (kitchenmanager.Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().color.a == 0.5f &&
                                kitchenmanager.Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == GameScript.IntrayArr[5].GetComponent<SpriteRenderer>().sprite)
                            {

                                kitchenmanager.Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud4.transform.GetChild(1).gameObject.SetActive(false);
                             
                            }
                        }
                        // The sprite is cleared and the object hidden whether or not a slot was
                        // filled.
                        gameObject.GetComponent<SpriteRenderer>().sprite = null;

                        gameObject.SetActive(false);

                    }




                  




                    //ketchup click then get respective button
                    if (this.gameObject.name == "ketchups")
                    {

                        // This follows the coffee logic, but it matches against IntrayArr[6]
                        // instead of IntrayArr[5].
                        if (burgermanager.DrinkCount[0] == 3)                           //3 piece drink
                        {

                            // The slot must be half-transparent and show the ketchups sprite. Slot
                            // 0 is checked first, and at most one slot changes per click.
                            if (kitchenmanager.Hud3.transform.GetChild(0).GetComponent<SpriteRenderer>().color.a == 0.5f &&
                                kitchenmanager.Hud3.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == GameScript.IntrayArr[6].GetComponent<SpriteRenderer>().sprite)
                            {
                                kitchenmanager.Hud3.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud3.transform.GetChild(2).gameObject.SetActive(false);
                            
                            }

                            else if (kitchenmanager.Hud3.transform.GetChild(1).GetComponent<SpriteRenderer>().color.a == 0.5f &&
                                kitchenmanager.Hud3.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite == GameScript.IntrayArr[6].GetComponent<SpriteRenderer>().sprite)
                            {
                                kitchenmanager.Hud3.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud3.transform.GetChild(3).gameObject.SetActive(false);
                          

                            }

                           
                        }
                        else                                                           //1 piece drink
                        {
                            // The one-slot case updates Hud4 child 0 and hides child 1 only when
                            // the sprite matches.
                            if (kitchenmanager.Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().color.a == 0.5f &&
                                 kitchenmanager.Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == GameScript.IntrayArr[6].GetComponent<SpriteRenderer>().sprite)
                            {
                                kitchenmanager.Hud4.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                                kitchenmanager.Hud4.transform.GetChild(1).gameObject.SetActive(false);

                            }


                        }

                        // As with coffee, the sprite is blanked and the object hidden even when no
                        // slot matched.
                        gameObject.GetComponent<SpriteRenderer>().sprite = null;

                        gameObject.SetActive(false);

                    }
                }



            }

        }
    }

}
