/*
 * Handles clicks on menu sprites. On press, it finds the MenuScript on the "menu bg" object,
 * shrinks the pressed sprite and calls the MenuScript action chosen by this object's name. On
 * release, it restores the sprite's scale.
 */
using UnityEngine;

public class MenuButtons : MonoBehaviour {

    private MenuScript Menupage;

    private void OnMouseDown()
    {
        // The lookup runs on every press, so "menu bg" must exist while the menu is shown.
        Menupage = GameObject.Find("menu bg").GetComponent<MenuScript>();
        // The play button shrinks to 0.7 and returns to 0.78 on release. The other buttons shrink
        // to 0.9 and return to 1.
        if (gameObject.name == "playbtn") { gameObject.transform.localScale = new Vector2(0.7f, 0.7f); Menupage.GotoNextScene(); }
        if (gameObject.name == "helpbtn") { gameObject.transform.localScale = new Vector2(0.9f, 0.9f); Menupage.GotoHelpScene(); }
        if (gameObject.name == "soundbtn") { gameObject.transform.localScale = new Vector2(0.9f, 0.9f); Menupage.SoundFuncOn(); }
        if (gameObject.name == "soundoff") { gameObject.transform.localScale = new Vector2(0.9f, 0.9f); Menupage.SoundFuncOff(); }
        if (gameObject.name == "back btn") { gameObject.transform.localScale = new Vector2(0.9f, 0.9f); Menupage.BackFuncFromHelp(); }
        if (gameObject.name == "yes") { gameObject.transform.localScale = new Vector2(0.9f, 0.9f); Menupage.YesFromExit(); }
        if (gameObject.name == "no") { gameObject.transform.localScale = new Vector2(0.9f, 0.9f); Menupage.NoFromExit(); }
        if (gameObject.name == "load") { gameObject.transform.localScale = new Vector2(0.9f, 0.9f); Menupage.GotoNextSceneLoad(); }
        // This button has no press scaling and only opens the link held in
        // GameSettings.moreapplink.
        if (gameObject.name == "more apps")
        {
            Application.OpenURL(GameSettings.moreapplink);
        }
    }

    /// <summary>
    /// Any object name other than "playbtn" goes back to scale 1, including "more apps", which was
    /// never shrunk.
    /// </summary>
    private void OnMouseUp()
    {
        if (gameObject.name == "playbtn")
        {
            gameObject.transform.localScale = new Vector2(0.78f, 0.78f);
        }
        else
        {
            gameObject.transform.localScale = new Vector2(1f, 1f);

        }

    }
}
