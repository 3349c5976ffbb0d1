/*
 * Runs a shop of eight items. On enable, it writes each price from the GameManager's shopScore
 * into its box and refreshes how the boxes look, and each frame it shows the current cash. A click
 * buys an item only if it is not owned and the cash covers its price. The purchase sets its
 * shopflag, shows the owned mark, deducts the price and refreshes the boxes. In each box, child 0
 * is the item image, child 1 the owned mark and child 2 the price text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopPage : MonoBehaviour
{
    public GameManager GameScript;
    public GameObject CashText;
    public Image[] boxImage;

    private void OnEnable()
    {
        GameScript = GameObject.Find("World").GetComponent<GameManager>();
        for(int i=0;i<8;i++)
        {
            boxImage[i].transform.GetChild(2).GetComponent<Text>().text = "" + GameScript.shopScore[i];
        }
        checkingforalpha();
    }

    void Update()
    {
        CashText.GetComponent<Text>().text = "" + GameMain.score;
    }

    public void ondown(int i)
    {
        // Whether an item is owned is read from child 1's enabled state, which checkingforalpha
        // keeps in step with shopflag.
        if(!boxImage[i].transform.GetChild(1).GetComponent<Image>().enabled && GameMain.score >= GameScript.shopScore[i])
        {
            // Items 4 to 7 use a smaller press scale than items 0 to 3.
            if (i > 3)
                boxImage[i].transform.GetChild(0).localScale = new Vector2(0.26f, 0.26f);
            else
                boxImage[i].transform.GetChild(0).localScale = new Vector2(0.5f, 0.5f);
        }
    }

    /// <summary>
    /// Owned boxes show the mark at full opacity. Unowned boxes hide the mark and fade the item
    /// when its price is above the cash, to alpha 0.1 for items 4 to 7 and 0.3 for items 0 to 3.
    /// </summary>
    void checkingforalpha()
    {
        for (int i = 0; i < 8; i++)
        {
            if (GameMain.shopflag[i] == 1)
            {
                boxImage[i].transform.GetChild(1).GetComponent<Image>().enabled = true;
                boxImage[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
            }

            else
            {
                boxImage[i].transform.GetChild(1).GetComponent<Image>().enabled = false;

                if (GameMain.score >= GameScript.shopScore[i])
                {
                    boxImage[i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
                }

                else
                {
                    if (i > 3)
                        boxImage[i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
                else
                    boxImage[i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 0.3f);
                }
            }
        }
    }

    public void onclicks(int j)
    {
        if (!boxImage[j].transform.GetChild(1).GetComponent<Image>().enabled && GameMain.score >= GameScript.shopScore[j])
        {
            if (GameMain.sound == 0)
            {
                AudioSource.PlayClipAtPoint(GameScript.ClickSnd, new Vector3(0f, 0f, -10f));
            }

            boxImage[j].transform.GetChild(1).GetComponent<Image>().enabled = true;
            GameMain.shopflag[j] = 1;

            if (j > 3)
                boxImage[j].transform.GetChild(0).localScale = new Vector2(0.3f, 0.3f);
            else
            {
                // Only items 0 to 3 add to Burgercnt, and they add j+4, so buying item 2 adds 6.
                GameScript.Burgercnt.Add(j+4);
                boxImage[j].transform.GetChild(0).localScale = new Vector2(1f, 1f);
            }

            // On day 1, a purchase sets firstlevelcount to 25, which is what lets OnClose close
            // the shop, and moves the arrow to (0.4, -4.6).
            if (GameMain.day == 1)
            {

                GameScript.firstlevelcount = 25;
                GameScript.Arrows.SetActive(true);
                GameScript.Arrows.transform.position = new Vector2(0.4f, -4.6f);
            }

                // The price comes off after the item is marked: with a score of 100 and a price of
                // 40, the score becomes 60.
                GameMain.score -= GameScript.shopScore[j];
        }
        checkingforalpha();
    }

    public void OnClose()
    {
        // On day 1, the shop closes only after a purchase has set firstlevelcount to 25; on other
        // days it always closes. Closing sets firstlevelcount to 26 and hides the arrow.
        if ((GameMain.day == 1 && GameScript.firstlevelcount == 25) || GameMain.day != 1)
        {
            GameScript.firstlevelcount = 26;
            GameScript.Arrows.SetActive(false);
            if (GameMain.sound == 0)
            {
                AudioSource.PlayClipAtPoint(GameScript.ClickSnd, new Vector3(0f, 0f, -10f));
            }

            GameScript.ShopPage.SetActive(false);
        }
    }
}
