/*
 * Drives the main menu. On start, it clears the eight shop flags, loads any save through the
 * LoadData on "menu bg", and lays out the buttons by whether the day is 1 and whether sound is on.
 * Public methods called from MenuButtons switch between the menu, the help page and the exit
 * prompt, toggle the music, or start a new or continued game by loading GameScene. GameMain.sound
 * set to 0 means sound is on and 1 means off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour {
    
    public GameObject title, chars, playBtn, HelpBtn,soundBtnOn, soundBtnOff, HelpPage, SurePage, LoadBtn;
    private LoadData LoadDataScript;
    public GameObject LoadingText, moreApps;
    public AudioSource Music;

    private void Awake()
    {
        // The component is fetched in Awake so that Start can call Load on it.
        LoadDataScript = GameObject.Find("menu bg").GetComponent<LoadData>();
    }
    
    private void Start()
    {
        // The array is made fresh before Load, so all eight flags stay 0 when there is no save
        // file or it cannot be read.
        GameMain.shopflag = new int[8];
        for (int i = 0; i < 8; i++)
        {
            GameMain.shopflag[i] = 0;
        }

        LoadDataScript.Load();

        // Day 1 means there is nothing to continue, so the load button is hidden and the more-apps
        // button sits at x 3.53 instead of 2.41.
        if (GameMain.day == 1)
        {
            moreApps.transform.position = new Vector2(3.53f, -3.76f);
            LoadBtn.SetActive(false);
        }

        else
        {
            moreApps.transform.position = new Vector2(2.41f, -3.76f);
            LoadBtn.SetActive(true);
    }
        
        LoadingText.SetActive(false);
        HelpPage.SetActive(false);
        SurePage.SetActive(false);
        title.SetActive(true);
        chars.SetActive(true);
        playBtn.SetActive(true);
        HelpBtn.SetActive(true);
        moreApps.SetActive(true);

        
        // When sound is 0 (on), only the "off" button is shown, because clicking it calls
        // SoundFuncOff, and the music plays.
        if (GameMain.sound == 0)
        {
            soundBtnOn.SetActive(false);
            soundBtnOff.SetActive(true);
            Music.Play();
        }
            
        else
        {
            soundBtnOn.SetActive(true);
            soundBtnOff.SetActive(false);
            Music.Stop();
        }

        GameMain.AdBannerShow("TOP_CENTER");
      
    }

    /// <summary>
    /// Starts a new game. It clears the menu through GotoHelpScene, then hides help and shows the
    /// loading text. It resets the day to 1, the score to 0 and all shop flags, and saves before
    /// loading GameScene, so the file on disk matches the reset state.
    /// </summary>
    public void GotoNextScene()
    {
        GameMain.AdInterstitialShow();
        GotoHelpScene();
        HelpPage.SetActive(false);
        LoadingText.SetActive(true);
        GameMain.day = 1;
        GameMain.score = 0;
        for (int i = 0; i < 8; i++)
        {
            GameMain.shopflag[i] = 0;
        }
        LoadDataScript.SaveData();
        GameMain.AdBannerRemove();
        SceneManager.LoadScene("GameScene");
    }

    /// <summary>
    /// Continues a game using the GameMain values that Load set in Start, with no reset and no save
    /// before loading GameScene.
    /// </summary>
    public void GotoNextSceneLoad()
    {
        GotoHelpScene();
        LoadingText.SetActive(true);
        HelpPage.SetActive(false);
        LoadingText.SetActive(true);
        GameMain.AdBannerRemove();
        SceneManager.LoadScene("GameScene");
    }

    /// <summary>
    /// Hides every menu element and shows the help page. Both scene-loading methods also call it to
    /// clear the menu first.
    /// </summary>
    public void GotoHelpScene()
    {
        title.SetActive(false);
        chars.SetActive(false);
        playBtn.SetActive(false);
        HelpBtn.SetActive(false);
        soundBtnOn.SetActive(false);
        soundBtnOff.SetActive(false);
        moreApps.SetActive(false);
        SurePage.SetActive(false);
        HelpPage.SetActive(true);
        LoadBtn.SetActive(false);
    }

    public void SoundFuncOn()
    {
        Music.Play();
        
        GameMain.sound = 0;
        soundBtnOn.SetActive(false);
        soundBtnOff.SetActive(true);
    }

    public void SoundFuncOff()
    {
        Music.Stop();
        GameMain.sound = 1;
        soundBtnOn.SetActive(true);
        soundBtnOff.SetActive(false);
    }

    public void BackFuncFromHelp()
    {
        VisibletheGame();
    }

    /// <summary>
    /// Rebuilds the menu the same way Start lays it out, including the day-1 rule for the load
    /// button, and closes the help and exit pages.
    /// </summary>
    private void VisibletheGame()
    {
        LoadingText.SetActive(false);
        title.SetActive(true);
        chars.SetActive(true);
        playBtn.SetActive(true);
        HelpBtn.SetActive(true);
        moreApps.SetActive(true);

        if (GameMain.sound == 0)
        {
            soundBtnOn.SetActive(false);
            soundBtnOff.SetActive(true);
        }
           
        else
        {
            soundBtnOn.SetActive(true);
            soundBtnOff.SetActive(false);
        }

        if (GameMain.day == 1)
    {
        moreApps.transform.position = new Vector2(3.53f, -3.76f);
        LoadBtn.SetActive(false);
    }

    else
    {
        moreApps.transform.position = new Vector2(2.41f, -3.76f);
        LoadBtn.SetActive(true);
    }

       

        HelpPage.SetActive(false);
        SurePage.SetActive(false);
    }

    public void YesFromExit()
    {
        GameMain.AdBannerRemove();
        Application.Quit();
    }

    public void NoFromExit()
    {
        VisibletheGame();
    }

    void Update()
    {
        // Escape hides everything else and shows the exit prompt, whose yes and no buttons lead to
        // YesFromExit and NoFromExit.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            LoadingText.SetActive(false);
            title.SetActive(false);
            chars.SetActive(false);
            playBtn.SetActive(false);
            HelpBtn.SetActive(false);
            soundBtnOn.SetActive(false);
            soundBtnOff.SetActive(false);
            SurePage.SetActive(false);
            HelpPage.SetActive(false);
            SurePage.SetActive(true);
            LoadBtn.SetActive(false);
            moreApps.SetActive(false);
            Debug.Log("sdsdsdsds");
        }
    }
}
