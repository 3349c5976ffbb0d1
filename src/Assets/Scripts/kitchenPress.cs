/*
 * Opens the kitchen door. A click counts only when the kitchen is not already reached, the game is
 * not paused, the shop is closed and no click is pending; it then marks the click and adds 4 to
 * the GameManager's ClickArr. KitchenDoorOpen plays the open animation and sound, and half a
 * second later DoorOpened swaps GameRoom for KitchenRoom. DooClosed resets the animation and
 * reachkitechen.
 */
using UnityEngine;

public class kitchenPress : MonoBehaviour {

    private GameManager GameScript;
    private Animator anim;

    private void OnMouseDown()
    {
        GameScript = GameObject.Find("World").GetComponent<GameManager>();
        if (!GameScript.reachkitechen && !GameScript.Paused && !GameScript.ShopPage.activeSelf && !GameScript.kitchenClicked)
        {
            // On day 1, the click counts only once firstlevelcount is 0.
            if ((GameMain.day == 1 && GameScript.firstlevelcount == 0) || GameMain.day != 1)
            {
                GameScript.kitchenClicked = true;
                if (GameMain.sound == 0)
                {
                    AudioSource.PlayClipAtPoint(GameScript.ClickSnd, new Vector3(0f, 0f, -10f));
                }
                GameScript.Arrows.SetActive(false);
                GameScript.ClickArr.Add(4);
            }
        }
    }

    /// <summary>
    /// This method uses GameScript, which is assigned only in OnMouseDown, so it relies on an
    /// earlier click on this object.
    /// </summary>
    public void KitchenDoorOpen()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("idle",false);
        anim.SetBool("openkitchen", true);
        if(GameMain.sound ==0)
        {
            AudioSource.PlayClipAtPoint(GameScript.kitchenDoorSnd, new Vector3(0f,0f,-10f));
        }

        Invoke("DoorOpened",0.5f);
    }

    void DoorOpened()
    {
        GameScript.KitchenRoom.SetActive(true);
        GameScript.GameRoom.SetActive(false);
    }

    public void DooClosed()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("idle", true);
        anim.SetBool("openkitchen", false);
        GameScript.reachkitechen = false;
    }
}
