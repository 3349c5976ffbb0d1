/*
 * Walks the hero between scene waypoints in response to a queue of clicks that the world's
 * GameManager holds, and keeps the walk or idle animation and a carried tray in step with the
 * direction of travel. While the click queue is non-empty, Update calls MoveHero every frame. The
 * first call plans a route through the Points array and each later frame steps along it. On
 * arrival DoingActions handles the click, and RemoveArrayindex, CheckCorrect, flagOff or
 * flagOffWithTray dequeue it or release the hero for the next one. The shared GameManager fields
 * kitchPoint, reachkitechen, HeroPoint, ClickArr and StateArr carry position and progress between
 * these calls.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// The world object must carry GameManager and BurgerTypes, and a "kitchendoor" object must carry
/// kitchenPress, because Start looks them up by name.
/// </summary>
public class HeroAction : MonoBehaviour
{

    /// <summary>
    /// Waypoints in scene order. Index 0 is the start spot, 1 to 3 are the targets for click codes
    /// 3, 2 and 1, and 4 is a stopover. At least five entries are needed.
    /// </summary>
    public GameObject[] Points;
    /// <summary>
    /// Remaining waypoints of the current route; the head is taken off as each leg starts.
    /// </summary>
    List<GameObject> PointArr;
    /// <summary>
    /// Target of the current leg, which MoveHero steps toward each frame.
    /// </summary>
    Vector3 endpos;
    /// <summary>
    /// Tray prefab. AddedFoodOntray clones it and expects at least 11 children with
    /// SpriteRenderers.
    /// </summary>
    public GameObject MainOb1;


    /// <summary>
    /// True while a route is being walked, so MoveHero plans a route only once per click.
    /// </summary>
    private bool checkStart;
    /// <summary>
    /// True while the hero stands at a destination. Update does nothing until RemoveArrayindex or
    /// gotoMove clears it.
    /// </summary>
    bool reached;
    private GameManager GameScript;
    private BurgerTypes burgermanager;
    private kitchenPress kitchenDoor;
    private Animator anim;

    /// <summary>
    /// Chooses the tray variants of every animation and turns on tray placement in MoveActions.
    /// </summary>
    public bool withtray;

    /// <summary>
    /// Sprites of tray children 9 and 10, cached so they can be restored after facing right or back
    /// blanks them.
    /// </summary>
    Sprite sauceSprite;
    Sprite drinkSprite;

    GameObject MainTrayOb;

    /// <summary>
    /// Facing direction while carrying the tray, or "idle" otherwise; only MoveActions reads it.
    /// </summary>
    string state;

    float x1, y1;

    void Start()
    {

        state = "idle";
        withtray=false;
        PointArr = new List<GameObject>();
        burgermanager = GameObject.Find("World").GetComponent<BurgerTypes>();
        // Puts the hero on the start waypoint; kitchPoint 1 records that position for route
        // planning.
        transform.position = new Vector2(Points[0].transform.position.x, Points[0].transform.position.y);
        GameScript = GameObject.Find("World").GetComponent<GameManager>();
        kitchenDoor = GameObject.Find("kitchendoor").GetComponent<kitchenPress>();
        GameScript.reachkitechen = false;
        GameScript.kitchPoint = 1;
        reached = false;
        checkStart = false;

        anim = GetComponent<Animator>();

    }

    /// <summary>
    /// Resets the hero to the start waypoint and idle pose, the same as Start, but keeps the cached
    /// references.
    /// </summary>
    public void startFromNextScene()
    {

        boolToFalse();
        state = "idle";
        withtray=false;
        anim.SetBool("idle", true);
        transform.position = new Vector2(Points[0].transform.position.x, Points[0].transform.position.y);
        GameScript.kitchPoint = 1;
        reached = false;
        checkStart = false;
    }

    /// <summary>
    /// Movement is paused while the kitchen room is shown or while the hero waits at a destination.
    /// </summary>
    void Update()
    {
        

        if (!reached && !GameScript.KitchenRoom.activeSelf)
        {
            if (GameScript.ClickArr.Count != 0)
            {
                MoveHero();
            }
        }

    }

    /// <summary>
    /// Plans and walks a route for the head of ClickArr. For codes 1 to 3 with kitchPoint 1 the
    /// route goes via Points[4] first. For example, code 2 gives Points[4] then Points[2], while
    /// with any other kitchPoint it goes straight to the target. Code 4 goes back to Points[0], via
    /// Points[4] only when kitchPoint is 2.
    /// </summary>
    public void MoveHero()
    {





        switch (GameScript.ClickArr[0])
        {

             case 1:   //kitchen

                // Route planning runs only on the first frame of a click; later frames skip to the
                // stepping block below.
                if (!checkStart)
                {
                    if (GameScript.kitchPoint == 1)
                    {

                        PointArr.Add(Points[4]);
                        PointArr.Add(Points[3]);

                        GameScript.reachkitechen = false;


                        // The first waypoint becomes the current leg and leaves the queue, so
                        // PointArr holds only the legs still to come.
                        endpos = PointArr[0].transform.position;
                        PointArr.Remove(PointArr[0]);

                        MoveActions(transform.position, endpos);


                        checkStart = true;
                    }
                    else
                    {
                      
                        PointArr.Add(Points[3]);
                        endpos = PointArr[0].transform.position;
                        PointArr.Remove(PointArr[0]);
                        GameScript.reachkitechen = false;
                        MoveActions(transform.position, endpos);
                        checkStart = true;
                    }

                }

                break;

            case 2:   //drink

                if (!checkStart)
                {
                    if (GameScript.kitchPoint == 1)
                    {
                        PointArr.Add(Points[4]);
                        PointArr.Add(Points[2]);
                        endpos = PointArr[0].transform.position;
                        PointArr.Remove(PointArr[0]);
                        GameScript.reachkitechen = false;
                        MoveActions(transform.position, endpos);
                        checkStart = true;
                    }
                     else
                    {
                        PointArr.Add(Points[2]);
                        endpos = PointArr[0].transform.position;
                        PointArr.Remove(PointArr[0]);
                         GameScript.reachkitechen = false;
                         MoveActions(transform.position, endpos);
                        checkStart = true;
                    }

                }

                break;

            case 3:   //fries

                if (!checkStart)
                {
                    if (GameScript.kitchPoint == 1)
                    {


                        PointArr.Add(Points[4]);
                        PointArr.Add(Points[1]);

                        GameScript.reachkitechen = false;


                        endpos = PointArr[0].transform.position;
                        PointArr.Remove(PointArr[0]);


                        MoveActions(transform.position, endpos);


                        checkStart = true;
                    }

                    else
                    {
                      
                        PointArr.Add(Points[1]);
                        endpos = PointArr[0].transform.position;
                        PointArr.Remove(PointArr[0]);
                        GameScript.reachkitechen = false;
                        MoveActions(transform.position, endpos);
                        checkStart = true;
                    }

                }

                break;


            // Code 4 sets reachkitechen true, so that the arrival block can tell a return trip
            // from a trip out.
            case 4:

                if (!checkStart)
                {
                    if (GameScript.kitchPoint == 2)
                    {
                        PointArr.Add(Points[4]);
                        PointArr.Add(Points[0]);
                        endpos = PointArr[0].transform.position;
                        PointArr.Remove(PointArr[0]);
                        MoveActions(transform.position, endpos);
                        GameScript.reachkitechen = true;
                        checkStart = true;
                    }

                    // This is a separate if, not an else. It reads kitchPoint unchanged, so at
                    // most one of the two blocks runs; with any other value no route starts and
                    // the hero stays put.
                    if (GameScript.kitchPoint == 1)
                    {
                        PointArr.Add(Points[0]);
                        endpos = PointArr[0].transform.position;
                        PointArr.Remove(PointArr[0]);
                        MoveActions(transform.position, endpos);
                        GameScript.reachkitechen = true;
                        checkStart = true;

                    }
                }

                break;

            default:

                break;


        }
        if (checkStart)
        {

            // Moves at 3 units per second. MoveTowards lands exactly on endpos once the remaining
            // distance is within one step, which lets the equality test below succeed.
            transform.position = Vector3.MoveTowards(transform.position, endpos, 3 * Time.deltaTime);
            if (transform.position == endpos)
            {
                // An empty queue means the final waypoint is reached; otherwise the next leg
                // starts.
                if (PointArr.Count == 0)
                {
                    // This is checked before reachkitechen, so any trip that began with kitchPoint
                    // 1, including code 4, ends facing front with kitchPoint set to 2.
                    if (GameScript.kitchPoint == 1)
                    {
                        boolToFalse();
                        if (withtray)
                        {
                            state = "front";
                           anim.SetBool("idlewithtray", true);

                            // Restores the front tray pose and the sauce and drink sprites that a
                            // right or back walk had blanked.
                            MainTrayOb.transform.localPosition = new Vector2(0.4f, 1.2f);
                            MainTrayOb.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = sauceSprite;
                            MainTrayOb.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = drinkSprite;
                        }
                        else {
                            anim.SetBool("idle", true);

                        }
                        GameScript.kitchPoint = 2;
                    }
                    else if (GameScript.reachkitechen)
                    {
                        boolToFalse();
                        if (withtray)
                        {
                            state = "back";
                            anim.SetBool("idlebackwithtray", true);

                            MainTrayOb.transform.localPosition = new Vector2(0.4f, 1.2f);
                            MainTrayOb.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = sauceSprite;
                            MainTrayOb.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = drinkSprite;
                        }
                        else
                        {
                            anim.SetBool("idleback", true);
                        }
                        // A return trip via Points[4] ends facing back and marks the hero as at
                        // the start spot again.
                        GameScript.kitchPoint = 1;
                    }
                    else
                    {
                        boolToFalse();
                        if (withtray)
                        {
                            state = "front";
                           anim.SetBool("idlewithtray", true);

                            MainTrayOb.transform.localPosition = new Vector2(0.4f, 1.2f);
                            MainTrayOb.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = sauceSprite;
                            MainTrayOb.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = drinkSprite;
                        }
                        else {
                            anim.SetBool("idle", true);

                        }
                        GameScript.kitchPoint = 2;
                    }


                    // Blocks Update until the click is handled. DoingActions runs right after, on
                    // the same frame.
                    reached = true;
                    DoingActions();


                }
                else
                {
                    // The next leg is set before its waypoint is removed, so MoveActions picks the
                    // facing from the current position toward it.
                    endpos = PointArr[0].transform.position;
                   

                    MoveActions(transform.position, endpos);
                    PointArr.Remove(PointArr[0]);


                }
            }
        }
    }



    /// <summary>
    /// Handles the click that was just reached. Codes 1 to 3 record the spot in HeroPoint and, for
    /// "ShowPops", dequeue after 0.2 seconds. For "CheckingItem" they dequeue only when the hero
    /// has no tray; otherwise the hero waits for CheckCorrect. Any other state string leaves the
    /// hero waiting.
    /// </summary>
    void DoingActions()
    {

        checkStart = false;

        switch (GameScript.ClickArr[0])
        {

            case 1:
                switch (GameScript.StateArr[0])
                {

                    case "ShowPops":
                        GameScript.HeroPoint = GameScript.ClickArr[0];
                   

                        Invoke("RemoveArrayindex", 0.2f);
                        break;

                    case "CheckingItem":
                        GameScript.HeroPoint = GameScript.ClickArr[0];
                        if (withtray)
                        {}
                        else
                        {
                            Invoke("RemoveArrayindex", 0.2f);
                        }
                        break;


                }

                break;

            case 2:
                switch (GameScript.StateArr[0])
                {


                    case "ShowPops":
                        GameScript.HeroPoint = GameScript.ClickArr[0];
                    
                        Invoke("RemoveArrayindex", 0.2f);
                        break;

                    case "CheckingItem":
                        GameScript.HeroPoint = GameScript.ClickArr[0];
                        if (withtray)
                        { }
                        else
                        {
                            Invoke("RemoveArrayindex", 0.2f);
                        }
                        break;





                }


                break;

            case 3:
                switch (GameScript.StateArr[0])
                {


                    case "ShowPops":
                        GameScript.HeroPoint = GameScript.ClickArr[0];
                      
                        Invoke("RemoveArrayindex", 0.2f);
                        break;

                    case "CheckingItem":
                        GameScript.HeroPoint = GameScript.ClickArr[0];
                        if (withtray)
                        { }
                        else
                        {
                            Invoke("RemoveArrayindex", 0.2f);
                        }
                        break;


                }

                break;




            // Code 4 removes only the head of ClickArr, not StateArr, and keeps the hero stopped
            // while the kitchen door opens.
            case 4:
                GameScript.ClickArr.RemoveAt(0);
                reached = true;
                kitchenDoor.KitchenDoorOpen();




                break;

            default:
                break;


        }


    }


    /// <summary>
    /// Settles a "CheckingItem" visit made with the tray. A value of 1 throws away the tray and the
    /// order items and then dequeues after 0.2 seconds. A value of 0 dequeues at once. Any other
    /// value does nothing.
    /// </summary>
    public void CheckCorrect()
    {

        if (GameScript.CorrectCheck == 1)

        {
            // Unity's null check reports a destroyed object as null, so the next AddedFoodOntray
            // builds a fresh tray.
            Destroy(MainTrayOb); 
            GameScript.AllProcessCook = false;
                    
            // Removing from the end keeps the indices of the remaining entries valid during
            // removal.
            for (int i = GameScript.MainItemCount.Count - 1; i >= 0; i--)
            {
               
                GameScript.MainItemCount.RemoveAt(i);

            }
            burgermanager.RemoveItems();
            withtray = false;
            state = "idle";

            boolToFalse();
            anim.SetBool("idle", true);

            Invoke("RemoveArrayindex", 0.2f);
            GameScript.CorrectCheck = 0;
           
        }


        else if (GameScript.CorrectCheck == 0)
        {

            GameScript.CorrectCheck = 0;
            RemoveArrayindex();

        }



    }
    /// <summary>
    /// Releases the hero after the kitchen without a tray. kitchPoint 1 means the next trip out
    /// goes via Points[4], and reached is cleared after 0.2 seconds.
    /// </summary>
    public void flagOff()
    {
        GameScript.kitchPoint = 1;
        boolToFalse();
        anim.SetBool("idle", true);

        checkStart = false;
        Invoke("gotoMove", 0.2f);
    }

    /// <summary>
    /// Same as flagOff, but the hero leaves carrying the tray. AddedFoodOntray runs before withtray
    /// is set, and it does not depend on that flag.
    /// </summary>
    public void flagOffWithTray()
    {
    
        
        boolToFalse();
       
        anim.SetBool("idlewithtray", true);

        GameScript.kitchPoint = 1;
        AddedFoodOntray();
        checkStart = false;
        withtray = true;
        Invoke("gotoMove", 0.2f);
    }

    void gotoMove()
    {
        reached = false;
    }

    /// <summary>
    /// Builds the carried tray on first use by cloning MainOb1 under the hero and copying the
    /// sprites of the first 11 children of GameManager's MainObGameOb. Later calls only reposition
    /// it. Either way the source object is hidden.
    /// </summary>
    void AddedFoodOntray()
    {


        if (MainTrayOb == null)
        {
            MainTrayOb = Instantiate(MainOb1);
            MainTrayOb.transform.parent = this.gameObject.transform;
           
            for (int i = 0; i < 11; i++)
            {
                MainTrayOb.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = GameScript.MainObGameOb.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite;

            }
            // Children 9 and 10 are the pieces blanked when facing right or back, so their sprites
            // are kept here for restoring.
            sauceSprite = MainTrayOb.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite;
            drinkSprite = MainTrayOb.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite;

            // The clone is a child of the hero, so scale and position are set in the hero's local
            // space.
            MainTrayOb.transform.localScale = new Vector2(0.17f, 0.17f);
            MainTrayOb.transform.localPosition = new Vector2(0.4f, 1.2f);
            GameScript.MainObGameOb.SetActive(false);
        }
        else
        {
            GameScript.MainObGameOb.SetActive(false);
            MainTrayOb.transform.localPosition = new Vector2(0.4f, 1.2f);

        }
    }


    /// <summary>
    /// Finishes the current click by dequeuing the heads of both queues and clearing both flags, so
    /// the next Update starts the next click. Both queues must be non-empty.
    /// </summary>
    void RemoveArrayindex()
    {

        GameScript.HeroPoint = 100;

        GameScript.ClickArr.RemoveAt(0);
        GameScript.StateArr.RemoveAt(0);
        checkStart = false;
        reached = false;
    }

  

   

   

    /// <summary>
    /// Clears all twelve animator flags so exactly one pose can be switched on after it.
    /// </summary>
    void boolToFalse() {

        anim.SetBool("idle", false);
        anim.SetBool("leftwalk", false);
        anim.SetBool("rightwalk", false);
        anim.SetBool("frontwalk", false);
        anim.SetBool("backwalk", false);
        anim.SetBool("idleback", false);
        anim.SetBool("idlewithtray", false);
        anim.SetBool("idlebackwithtray", false);
        anim.SetBool("rightwalkwithtray", false);
        anim.SetBool("frontwalkwithtray", false);
        anim.SetBool("backwalkwithtray", false);
        anim.SetBool("leftwalkwithtray", false);



    }
    /// <summary>
    /// Picks the walk animation from the direction to the next waypoint. Up-right is right,
    /// down-right is front, up-left is back, and down-left is left. The x test runs first and ties
    /// fall into the earlier branch. For example, (0,0) to (2,-1) fails y &lt;= -1, so the hero
    /// faces front, and an equal position counts as right.
    /// </summary>
    void MoveActions(Vector3 heroPos, Vector3 dirPos)
    {
        boolToFalse();
       
        if (heroPos.x <= dirPos.x && heroPos.y <= dirPos.y)
        {
            if (withtray)
            {
                state = "right";
                anim.SetBool("rightwalkwithtray", true);
            }
            else
            {
                state = "idle";
                anim.SetBool("rightwalk", true);
            }

        }


        else if (heroPos.x <= dirPos.x && heroPos.y >= dirPos.y)
        {
            if (withtray)
            {
               
                state = "front";
                anim.SetBool("frontwalkwithtray", true);
            }
            else
            {
                state = "idle";
                anim.SetBool("frontwalk", true);
            }

        }

        else if (heroPos.x >= dirPos.x && heroPos.y <= dirPos.y)
        {
            if (withtray)
            {
                state = "back";
                anim.SetBool("backwalkwithtray", true);
            }
            else
            {
                state = "idle";
                anim.SetBool("backwalk", true);
            }
      

        }

        else if (heroPos.x >= dirPos.x && heroPos.y >= dirPos.y)
        {
            if (withtray)
            {
                state = "left";
                anim.SetBool("leftwalkwithtray", true);
            }
            else
            {
                state = "idle";
                anim.SetBool("leftwalk", true);
            }
        

        }


        //Tray position

        if (withtray) { 

        // Facing right or back hides the sauce and drink pieces; facing left or front shows them
        // again from the cached sprites.
        if (state == "right")
        {

            MainTrayOb.transform.localPosition = new Vector2(0.8f, 1.4f);
            MainTrayOb.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = null;
            MainTrayOb.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = null;
        }

        if (state == "back")
        {

            MainTrayOb.transform.localPosition = new Vector2(-0.319f,1.5f);
            MainTrayOb.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = null;
            MainTrayOb.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = null;
        }


        if (state == "left")
        {

            MainTrayOb.transform.localPosition = new Vector2(-0.04f, 1.2f);
            MainTrayOb.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = sauceSprite;
            MainTrayOb.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = drinkSprite;

        }

        if (state == "front")
        {

            MainTrayOb.transform.localPosition = new Vector2(0.4f, 1.2f);
            MainTrayOb.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = sauceSprite;
            MainTrayOb.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = drinkSprite;
        }


    }






    }

}
