/*
 * Runs one day of play: it sets the goal and time budget from GameMain.day, shrinks a time bar,
 * and decides level-up or game over. Awake prepares the shop flags and loads saved data. Start
 * resets the state and calls levelAdding. Update ticks the bar; once it falls below zero,
 * CheckPage waits until no customers, open kitchen or placed items remain before judging the
 * score. GotoNextLevel and GotoSameLevel are the page buttons: they show an ad, rebuild the state
 * through cleartonextscene, then rerun levelAdding.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;



public class GameManager : MonoBehaviour {

	//customer related
	public List<GameObject> Customer;
	public List<int> ClickArr;
	public List<string> StateArr;

	//Animation related
	public GameObject Hero;
	public int HeroPoint;
	public int kitchPoint;

	//kitchen room component
	public GameObject KitchenRoom;

	//another room
	public GameObject GameRoom;	

	public bool reachkitechen;

	public Sprite[] BunSpritesFull;
	public Sprite[] CheeseSpritesFull;
	public Sprite[] MeatsSpritesFull;
	public Sprite[] OtherSpritesFull;

	public Sprite[] BunSpritesTop;
	public Sprite[] BunSpritesBottom;

	public Sprite[] DrinkSprite;
	public Sprite[] FriesSprite;

	//when process cooking is all done
	public bool AllProcessCook;

	public GameObject MainObGameOb;
	public GameObject MainOb;
	public List<int> MainItemCount;

	public int CorrectCheck;
	public GameObject[] Money;
	//Money or drink placed?
	public bool place1;
	public bool place2;
	public bool place3;


	/////////////////////SHOP/////////////////////
	public int[] shopScore; 
	public GameObject ShopPage;
	public GameObject GoalBox;
	public GameObject dayBox;
	public GameObject[] ItemInShop;
	public List<int> Burgercnt;  //[0]~[3] min burgers, [4]~[7] added burgers
	////////////////////////////////////////////


	public GameObject CashBox;
	public GameObject day;
	public GameObject timeBar;

	/// <summary>
	/// Current width of the time bar: 1.4 at the start of a day, lowered on each tick.
	/// </summary>
	private float xscale;
	private float yscale;

	/// <summary>
	/// Seconds left until the next tick; it starts at 2, then resets to timecount.
	/// </summary>
	private float times;
	/// <summary>
	/// Becomes true only when the bar drops below zero, which means the day's time is over.
	/// </summary>
	private bool timeStart;

	public int targetscore;
	public int goalscore;
	/// <summary>
	/// Seconds between bar ticks, set per day by levelAdding.
	/// </summary>
	private int timecount;
	public GameObject GoalOb;
	public bool stopAddcust;

	public GameObject LevelUpPage;
	public GameObject GameoverPage;

	/// <summary>
	/// Score at the start of the level; GameOverScript writes it back into GameMain.score on game
	/// over.
	/// </summary>
	public int scoretaken;

	public int custCount;
	private CustomerCall callcust;
	public GameObject ExitMsg;

	public ParticleSystem particle1;
	public GameObject particleObj;

	public GameObject Arrows;

	//first time user move for tutorial
	public int firstlevelcount; 

	public LoadData LoadDataScript;

	public GameObject[] IntrayArr;

	public bool Paused;

	public int tookscores;
	public int AddScores;

	//Get the order from customer to check score
	public GameObject GetTheOrder;
 					
	public bool kitchenClicked;
	public AudioSource MainSound;

	//////////////////Audio clips///////////
	public AudioClip CustEntSnd;
	public AudioClip ClickSnd;
	public AudioClip CustHappySnd;
	public AudioClip burgerClickSnd;
	public AudioClip burgerActionSnd;
	public AudioClip CoinSnd;
	public AudioClip levelUpSnd;
	public AudioClip kitchenDoorSnd;
		
	/// <summary>
	/// shopflag is made with eight zeros before LoadData.Load runs, so every entry exists when
	/// loading happens.
	/// </summary>
	void Awake(){
		GameMain.shopflag = new int[8];
		for(int n=0;n<8;n++){
			GameMain.shopflag[n]=0;
		}
		LoadDataScript = GameObject.Find ("World").GetComponent<LoadData> ();
		LoadDataScript.Load ();
	}

	// Use this for initialization
	void Start () {

		if (GameMain.sound == 0) {
			MainSound.Play ();
		}
		if (GameMain.sound == 1) {
			MainSound.Stop ();
		}

		KitchenRoom.SetActive (false);
		firstlevelcount = -1;


		ExitMsg.SetActive (false);
	
		custCount = 0;
		place1 = false;
		place2 = false;
		place3 = false;

		timeStart = false;

		kitchenClicked = false;
		Paused = false;
		scoretaken = 0;
		CorrectCheck = 0;
		times = 2f;
		timecount = 2;
		xscale = 1.4f;
		goalscore = 0;
		stopAddcust = false;

		AllProcessCook = false;
	
		reachkitechen = false;
		scoretaken = GameMain.score;

		Customer = new List<GameObject>();
		ClickArr = new List<int>();
		MainItemCount = new List<int>();
		Burgercnt = new List<int> ();
		StateArr = new List<string>();
		// Burgercnt always holds the four base burgers 0–3, plus 4+i for each bought flag i among
		// the first four; with only shopflag[1] set it is [0,1,2,3,5].
		for (int posi = 0; posi < 4; posi++) {
			Burgercnt.Add (posi);
		}
		for (int posi = 0; posi < 4; posi++) {
			if (GameMain.shopflag [posi] == 1) {
				Burgercnt.Add (4 + posi);
			}
		}

		day.transform.GetChild (1).gameObject.GetComponent<Text> ().text =  "" + GameMain.day;
		CashBox.transform.GetChild (1).gameObject.GetComponent<Text> ().text = "" + GameMain.score;

		GoalOb.GetComponent<Text> ().text = goalscore + "/" + targetscore;


		///// Advertisement /////
		GameMain.AdBannerShow ("TOP_CENTER");

		// Overrides the timecount of 2 set above, while times stays 2, so the first tick still
		// comes after 2 seconds.
		levelAdding ();


	}

	/// <summary>
	/// Reads GameMain.day as it is, so the day must already hold the level to play. Example: day 7
	/// gives 5 s per tick and target 770, day 12 gives 6 s and 1560, and day 20 gives 8 s and 3000.
	/// </summary>
	void levelAdding(){

		switch (GameMain.day) {
		case 1:

			timecount = 1;
			targetscore = 50;

			break;
		case 2:
			timecount = 1;
			targetscore = 100;
			break;
		case 3:
			timecount = 1;
			targetscore = 200;
			break;
		case 4:
				
			timecount = 3;
			targetscore =300;
			break;
			
		case 5:

			timecount = 3;
			targetscore = 500;
			break;
		default:

			if(GameMain.day<10){
				timecount = 5;
				targetscore = GameMain.day * 110;	
			}

			if(GameMain.day>=10 && GameMain.day<16){
				timecount = 6;
				targetscore = GameMain.day * 130;	
			}
			if (GameMain.day >= 16) {
				timecount = 8;
				targetscore = GameMain.day * 150;
			}

			break;

			
		}

		//cache it interstitial
		GameMain.AdInterstitialLoad ();


	}

	void Update(){




	
		//exit confirmation page
		if(Input.GetKeyDown(KeyCode.Escape) && !Paused && !ShopPage.activeSelf){

			ExitMsg.SetActive (true);
			Paused = true;

		}

		if (!Paused) {
			//TIME BAR
			timeBar.transform.localScale = new Vector2 (xscale, 1.6f);
			
			if (!timeStart) {
				times -= Time.deltaTime;
				
				// Each tick removes 0.1 on day 1 and 0.05 later; from 1.4 that is about 29 ticks
				// to fall below zero, over two minutes at 5 s per tick.
				if (times <= 0.0f) {
					if (GameMain.day == 1) {
						xscale -= 0.1f;
					} else {
						xscale -= 0.05f;
					}
					timeBar.transform.localScale = new Vector2 (xscale, 1.6f);
					// New customers stop before the bar runs out, so waiting ones can be served.
					if (xscale < 0.2) {
						stopAddcust = true;
					}
					if(xscale<0.0){
						timeStart = true;
				  }
				
					times = timecount;
				}
			}
		


			//go to another page
			if(!Paused && timeStart){
				// CheckPage runs every frame until it pauses the game.
				CheckPage();

		
			}
			
		}

		// Runs even while paused, so the labels always show current values.
		CashBox.transform.GetChild (1).gameObject.GetComponent<Text> ().text = "" + GameMain.score;

		GoalOb.GetComponent<Text> ().text = goalscore + "/" + targetscore;
		
	}
	


	void CheckPage(){
	
			//all clear
			if(custCount==0 && !KitchenRoom.activeSelf && !place1 && !place2 && !place3){


			if(GameMain.day==1){

				// Day 1 can only level up once the tutorial reaches step 26; until then nothing
				// happens and the check repeats.
				if(firstlevelcount==26){
					ClearAll();
					if (GameMain.sound == 0) {
						AudioSource.PlayClipAtPoint (levelUpSnd, new Vector3 (0, 0, -10));
					}
					
					LevelUpPage.SetActive (true);
					Paused = true;
				}
			

			}
			else if(goalscore >=targetscore){
		
					ClearAll();
					if (GameMain.sound == 0) {
						AudioSource.PlayClipAtPoint (levelUpSnd, new Vector3 (0, 0, -10));
					}
					
					LevelUpPage.SetActive (true);
					Paused = true;


				}
			else{
				ClearAll();
				GameoverPage.SetActive (true);
				Paused = true;
			}
				
			}
		
	}

	/// <summary>
	/// Empties Burgercnt too, which is why cleartonextscene rebuilds it.
	/// </summary>
	void ClearAll(){
		KitchenRoom.SetActive (false);
		ShopPage.SetActive (false);
		GameRoom.SetActive (true);
		Customer.Clear ();
		ClickArr.Clear ();
		MainItemCount.Clear ();
		Burgercnt.Clear ();
		StateArr.Clear ();
	
	}

	void cleartonextscene(){


		for (int posi = 0; posi < 4; posi++) {
			Burgercnt.Add (posi);
		}
		for (int posi = 0; posi < 4; posi++) {
			if (GameMain.shopflag [posi] == 1) {
				Burgercnt.Add (4 + posi);
			}
		}

		ShopPage.SetActive (false);
		GameRoom.SetActive (true);
		place1 = false;
		place2 = false;
		place3 = false;
		
		timeStart = false;

		custCount = 0;
		CorrectCheck = 0;
		times = 2f;
		timecount = 2;
		xscale = 1.4f;
		goalscore = 0;
		stopAddcust = false;	
		
		AllProcessCook = false;
		reachkitechen = false;
		Paused = false;
		kitchenClicked = false;
		
		timeBar.transform.localScale = new Vector2 (xscale, 1.6f);

		// Restarts the hero and adds a customer so the new day begins moving.
		Hero.SendMessage("startFromNextScene");

		
		//add customer
		callcust = GameObject.Find ("World").GetComponent<CustomerCall> ();		
		callcust.AddingCust ();

		//last so change start position correctly
		KitchenRoom.SetActive (false);
	
	}

	public void GotoNextLevel(){

		///// Advertisement /////
		GameMain.AdInterstitialShow ();

		LevelUpPage.SetActive (false);
		cleartonextscene ();
		day.transform.GetChild (1).gameObject.GetComponent<Text> ().text =  "" + GameMain.day;
		CashBox.transform.GetChild (1).gameObject.GetComponent<Text> ().text = "" + GameMain.score;
		// Update replaces this text with goal/target on the next frame.
		GoalOb.GetComponent<Text> ().text = goalscore + "";

		// Runs after the reset so its per-day timecount replaces the 2 set there; it also caches
		// the next interstitial.
		levelAdding ();
	
	
	}
	public void GotoSameLevel(){

		///// Advertisement /////
		GameMain.AdInterstitialShow ();

		GameoverPage.SetActive (false);
		cleartonextscene ();
		day.transform.GetChild (1).gameObject.GetComponent<Text> ().text =  "" + GameMain.day;
		CashBox.transform.GetChild (1).gameObject.GetComponent<Text> ().text = "" + GameMain.score;
		GoalOb.GetComponent<Text> ().text = goalscore + "/" + targetscore;
		
		
		levelAdding ();

	}
}
