/*
 * Drives one spawned customer through a string-keyed state machine. Start claims a free counter
 * place, trying 3, then 2, then 1, and walks that place's waypoints in "Coming" until it reaches
 * "ReachCall". Clicks, and the hero standing at the same place, move it through "ShowPops", where
 * PlacingBurger draws the order and records it in AllItemCount, and then "CheckingItem", where
 * CheckingPopItems compares that record with GameManager.MainItemCount. A match scores the order
 * and starts "Going" along the reversed waypoints, opening the door near the end; the customer is
 * destroyed at the last waypoint.
 */
using System.Collections.Generic;
using UnityEngine;
public class CustomerMovement : MonoBehaviour {
	
	private GameManager GameScript;
	/// <summary>
	/// Order bubble prefab; Start instantiates it as a child of the customer and keeps it hidden
	/// until ShowingPopItems runs.
	/// </summary>
	public GameObject Popp;
	
	private GameObject PopUps;
	private CustomerCall customercall;

	/// <summary>
	/// Waypoints for the walk in. GoingStore holds the same objects reversed for the walk out, and
	/// SortOrd and SortOrdReverse give the matching sprite sorting order for each waypoint.
	/// </summary>
	private List<GameObject> ComingStore;
	private List<GameObject> GoingStore;
	private List<int> SortOrd;
	private List<int> SortOrdReverse;

	/// <summary>
	/// Expected order, filled once by PlacingBurger and compared index by index against
	/// GameManager.MainItemCount; 100 fills a slot for an item the order leaves out.
	/// </summary>
	private List<int> AllItemCount;

	private Animator anim;

	/// <summary>
	/// Holds "Coming", "ReachCall", "ShowPops", "ShowingPopups", "CheckingItem", "Checking",
	/// "Going" or "ReachStation"; Update and OnMouseDown branch on it.
	/// </summary>
	private string State;

	/// <summary>
	/// EndPos and StartPos index the current leg in ComingStore or GoingStore, with EndPos always
	/// one ahead.
	/// </summary>
	private int EndPos;
	private int StartPos;
	/// <summary>
	/// Place taken at the counter, 1 to 3. It is matched against GameManager.HeroPoint and selects
	/// Money[ClickInt - 1].
	/// </summary>
	private int ClickInt;

	private Vector3 EndObjPos;

	/// <summary>
	/// True while walking; while it is false, Update toggles the collider instead of moving.
	/// </summary>
	private bool Move;

	BurgerTypes burgermanager;
	CustomerCall custCall;
	HeroAction hero;

	void Awake() {
		GameScript = GameObject.Find("World").GetComponent<GameManager>();
		customercall = GameObject.Find("World").GetComponent<CustomerCall>();
		burgermanager = GameObject.Find("World").GetComponent<BurgerTypes>();
		Move = false;
	}

	void Start () {
		anim = GetComponent<Animator>();

		ComingStore = new List<GameObject>();
		GoingStore = new List<GameObject>();

		AllItemCount = new List<int>();

		SortOrd = new List<int>();
		SortOrdReverse = new List<int>();

		transform.position = customercall.CharPoints[0].transform.position;

		// Each claimed place is flagged on GameManager, so the next customer and CustomerCall's
		// full-house check see it as taken.
		if (!GameScript.place3) {
			gotoCheckPos (customercall.CharPos3, customercall.SortPos3);
			ClickInt = 3;
			GameScript.place3 = true;
		} 
		else if (!GameScript.place2) {
			gotoCheckPos (customercall.CharPos2, customercall.SortPos2);
			ClickInt = 2;
			GameScript.place2 = true;
		} 
		else if (!GameScript.place1) {
			gotoCheckPos (customercall.CharPos1, customercall.SortPos1);
			ClickInt = 1;
			GameScript.place1 = true;
		}

		State = "Coming";

		// Trace with four waypoints: Start sets leg 0→1 and advances to 1/2, Update then runs legs
		// 1→2 and 2→3, and on reaching waypoint 3 StartPos equals Count - 1, so the walk stops.
		StartPos = 0;
		EndPos = 1;

		Move = true;

		transform.position = ComingStore[StartPos].transform.position;
		EndObjPos = ComingStore[EndPos].transform.position;

		gameObject.GetComponent<SpriteRenderer>().sortingOrder = SortOrd[StartPos];

		// boolToFalse must come first because MoveActions only ever sets direction flags to true.
		boolToFalse();
		MoveActions(transform.position, EndObjPos);

		StartPos++;
		EndPos++;

		gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "Custlayer";
		if (GameMain.sound == 0) {
			AudioSource.PlayClipAtPoint (GameScript.CustEntSnd, new Vector3 (0, 0, -10));
		}

		PopUps = Instantiate (Popp);
		PopUps.transform.parent = gameObject.transform;
		// Places 1 and 2 shift the bubble one unit left; place 3 keeps it centred above the
		// customer.
		if (ClickInt == 2) {
			PopUps.transform.position = new Vector2 (transform.position.x - 1, transform.position.y + 4f);
		} 
		else if (ClickInt == 1) {
			PopUps.transform.position = new Vector2 (transform.position.x - 1, transform.position.y + 4f);
		} 
		else {
			PopUps.transform.position = new Vector2 (transform.position.x, transform.position.y + 4f);
		}
		// OnMouseDown needs a collider; Update enables it only while the customer stands still and
		// the kitchen room is hidden.
		gameObject.AddComponent<BoxCollider2D> ();
		
		PopUps.SetActive(false);
	}

	/// <summary>
	/// Copies a place's waypoints and sorting orders into the coming lists, and reversed copies
	/// into the going lists, so the walk out retraces the walk in.
	/// </summary>
	void gotoCheckPos(GameObject[] ComingArr, int[] sortords) { 
		for (int i = 0; i < ComingArr.Length; i++) {
			ComingStore.Add(ComingArr[i]);
		} 
		for (int i = 0; i < ComingArr.Length; i++) {
			GoingStore.Add(ComingArr[i]);
		}

		for (int i = 0; i < sortords.Length; i++) {
			SortOrd.Add(sortords[i]);
		}
		for (int i = 0; i < sortords.Length; i++) {
			SortOrdReverse.Add(sortords[i]);
		}
		
		SortOrdReverse.Reverse();
		GoingStore.Reverse();
	}

	void Update () {

		if (Move)
		{
			// Moves at 3 units per second. MoveTowards lands exactly on EndObjPos, which the
			// equality checks below rely on.
			transform.position = Vector3.MoveTowards(transform.position, EndObjPos, 3f*Time.deltaTime);

			switch (State) {
				case "Coming" :
					if (transform.position == EndObjPos)
					{
						if (StartPos == ComingStore.Count - 1) {
							boolToFalse ();
							anim.SetBool ("call", true);

							// On day 1 a tutorial arrow appears beside the waiting customer.
							if(GameMain.day == 1){
								GameScript.Arrows.SetActive(true);
								GameScript.Arrows.transform.position = new Vector2 (gameObject.transform.position.x + 2f, gameObject.transform.position.y + 2.5f);
							}

							gameObject.GetComponent<SpriteRenderer> ().sortingOrder = SortOrd [StartPos];

							State = "ReachCall";
							Move = false;
						} else {
							transform.position = ComingStore [StartPos].transform.position;
							EndObjPos = ComingStore [EndPos].transform.position;

							gameObject.GetComponent<SpriteRenderer> ().sortingOrder = SortOrd [StartPos];

							boolToFalse ();
							MoveActions (transform.position, EndObjPos);

							StartPos++;
							EndPos++;
						}
					}
				break;
				case "Going" :
					if (transform.position == EndObjPos)
					{
						// On the last waypoint of the way out, the customer decrements custCount,
						// closes the door and destroys itself.
						if (StartPos == GoingStore.Count - 1) {
							GameScript.custCount--;

							custCall = GameObject.Find("World").GetComponent<CustomerCall>();
							custCall.Door.GetComponent<Animator>().SetBool("idle", true);
							custCall.Door.GetComponent<Animator>().SetBool("open", false);

							Destroy (gameObject);
							State = "ReachStation";
						} else {
							transform.position = GoingStore [StartPos].transform.position;
							EndObjPos = GoingStore [EndPos].transform.position;

							gameObject.GetComponent<SpriteRenderer> ().sortingOrder = SortOrdReverse [StartPos];

							boolToFalse ();
							MoveActions (transform.position, EndObjPos);

							StartPos++;
							EndPos++;

							// Opens the door as the final leg starts, so it is open while the
							// customer walks through it.
							if (StartPos == GoingStore.Count - 1) {
								custCall = GameObject.Find("World").GetComponent<CustomerCall>();
								custCall.Door.GetComponent<Animator>().SetBool("idle", false);
								custCall.Door.GetComponent<Animator>().SetBool("open", true);
							}
						}
					}
				break;
			}
			
			
		}
		else{
			// While KitchenRoom is active the collider is off, so the waiting customer takes no
			// clicks.
			if(GameScript.KitchenRoom.activeSelf){
				GetComponent<BoxCollider2D>().enabled = false;
			}
			else{
				GetComponent<BoxCollider2D>().enabled = true;
			}
		}

		if (State == "ShowPops") {
			// Runs only once the hero stands at this customer's place; switching to
			// "ShowingPopups" keeps it from running again.
			if (ClickInt == GameScript.HeroPoint) {

				if(GameMain.day == 1){
					GameScript.Arrows.SetActive(true);
					GameScript.firstlevelcount = 0;
					GameScript.Arrows.transform.position = new Vector2 (2f, 5.3f);
				}
				ShowingPopItems();
				State = "ShowingPopups";
			}
		}

		if (State == "CheckingItem") {
			if (ClickInt == GameScript.HeroPoint) {

				hero = GameObject.Find("hero").GetComponent<HeroAction>();

				// hero is fetched here and reused by CheckingPopItems. The "Checking" state stops
				// this branch from rescheduling every frame during the one-second delay. Without a
				// tray, the state falls back so the player can click again.
				if (hero.withtray) {
					State = "Checking";
					Invoke ("CheckingPopItems", 1f);
				} 
				else {
					State = "ShowingPopups";
					GameScript.CorrectCheck = 0;
				}
			}
		}
	}

	void CheckingPopItems() {
		int i = 0;

		// Counts the slots where the recorded order equals MainItemCount, and every slot must
		// match. An empty MainItemCount leaves i at 0, so any non-empty order fails.
		if (GameScript.MainItemCount.Count != 0) {
			for (int j = 0; j < AllItemCount.Count; j++) {
				if (AllItemCount [j] == GameScript.MainItemCount [j]) {
					i++;
				}
			}
		}

		if (i == AllItemCount.Count) {
			// Shop flags 0, 1, 2, 3, 6 and 7 add 3, 3, 10, 20, 5 and 10 points. Example on day 15
			// with flags 0 and 2 set: 3 + 10, plus AddScores 15 × 5 = 75, plus 100, gives 188
			// added to score and goalscore.
			if (GameMain.shopflag [0] == 1) {
				GameScript.tookscores += 3;
			}
			if (GameMain.shopflag [1] == 1) {
				GameScript.tookscores += 3;
			}
			if (GameMain.shopflag [2] == 1) {
				GameScript.tookscores += 10;
			}
			if (GameMain.shopflag [3] == 1) {
				GameScript.tookscores += 20;
			}

			if (GameMain.shopflag [6] == 1) {
				GameScript.tookscores += 5;
			}
			if (GameMain.shopflag [7] == 1) {
				GameScript.tookscores += 10;
			}

			// AddScores is recomputed only after day 12: days 13 to 29 give day × 5, and day 30
			// onward gives day × 6. Otherwise the value already held by GameManager is added.
			if (GameMain.day > 12) {
				if (GameMain.day >= 12 && GameMain.day < 30) {
					GameScript.AddScores = GameMain.day * 5;
				} else {
					GameScript.AddScores = GameMain.day * 6;
				}
			}
			GameScript.tookscores += GameScript.AddScores;

			GameScript.tookscores += 100;
			GameMain.score += GameScript.tookscores;
			GameScript.goalscore += GameScript.tookscores;

			// Resets MainItemCount and tookscores so the next check starts from zero.
			GameScript.MainItemCount.Clear ();
			GameScript.tookscores = 0;

			Destroy (PopUps);

			if(GameMain.day == 1){
				GameScript.firstlevelcount = 22;
				GameScript.Arrows.SetActive(true);
				GameScript.Arrows.transform.position = new Vector2 (3.7f, 1.35f);
			}

			// ClickInt 1 to 3 selects Money index 0 to 2.
			GameScript.Money [ClickInt - 1].SetActive (true);
			GameScript.CorrectCheck = 1;

			if (GameMain.sound == 0) {
				AudioSource.PlayClipAtPoint (GameScript.CustHappySnd, new Vector3 (0, 0, -10));
			}
			hero.CheckCorrect();

			// The walk out starts one second later.
			Invoke ("GoingBack", 1f);
		} 
		else {
			// On a mismatch the customer returns to waiting, so the player can serve again.
			State = "ShowingPopups";
			GameScript.CorrectCheck = 0;
			hero.CheckCorrect();
		}
	}

	/// <summary>
	/// Mirrors Start's first leg using the reversed lists, then leaves the rest of the walk to
	/// Update's "Going" branch.
	/// </summary>
	void GoingBack() {
		StartPos = 0;
		EndPos = 1;

		transform.position = GoingStore[StartPos].transform.position;
		EndObjPos = GoingStore[EndPos].transform.position;

		gameObject.GetComponent<SpriteRenderer>().sortingOrder = SortOrdReverse[StartPos];

		boolToFalse();
		MoveActions(transform.position, EndObjPos);

		StartPos++;
		EndPos++;

		State = "Going";
		Move = true;
	}

	void OnMouseDown() {
		// Clicks are ignored while the shop page is open. Each accepted click appends ClickInt to
		// ClickArr and the new state to StateArr.
		if(!GameScript.ShopPage.activeSelf){
			switch (State) {
				case "ReachCall" :
					if (GameMain.sound == 0) {
						AudioSource.PlayClipAtPoint (GameScript.ClickSnd, new Vector3 (0, 0, -10));
					}
					boolToFalse ();
					anim.SetBool ("idle", false);
					GameScript.ClickArr.Add (ClickInt);

					State = "ShowPops";
					GameScript.StateArr.Add (State);

					if(GameMain.day == 1){
						GameScript.Arrows.SetActive (false);
					}
				break;
				
				case "ShowingPopups" :
					// && binds before ||, so on day 1 the click is accepted only when
					// firstlevelcount is 20; on other days it is always accepted.
					if(GameMain.day == 1 && GameScript.firstlevelcount == 20 || GameMain.day != 1){
						if (GameMain.sound == 0) {
							AudioSource.PlayClipAtPoint (GameScript.ClickSnd, new Vector3 (0, 0, -10));
						}

						if(GameMain.day == 1){
							GameScript.firstlevelcount = 21;
							GameScript.Arrows.SetActive (false);
						}

						boolToFalse ();
						anim.SetBool ("idle", true);

						GameScript.ClickArr.Add (ClickInt);

						State = "CheckingItem";
						GameScript.StateArr.Add (State);
					}
				break;
			}			
		}
	}

	/// <summary>
	/// AddingItems runs before PlacingBurger, which reads the last entry of each BurgerTypes list.
	/// </summary>
	void ShowingPopItems() {
		PopUps.SetActive (true);
		burgermanager.AddingItems();
		PlacingBurger();
	}

	void PlacingBurger() {
		// Children 0 and 1 show the buns, 2 the meat, 8 the cheese, 3 to 7 the other layers, 9 the
		// fries and 10 the drink. Meat, drink and fries ids are shifted down by one to index the
		// sprite arrays, and cheese ids up by one.
		PopUps.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesBottom[burgermanager.Burger[burgermanager.Burger.Count - 1]];
		PopUps.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = GameScript.BunSpritesTop[burgermanager.Burger[burgermanager.Burger.Count - 1]];

		PopUps.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = GameScript.MeatsSpritesFull[burgermanager.Meat[burgermanager.Meat.Count - 1] - 1];
		PopUps.transform.GetChild(8).GetComponent<SpriteRenderer>().sprite = GameScript.CheeseSpritesFull[burgermanager.Cheese[burgermanager.Cheese.Count - 1] + 1];

		// Position picks the layout of children 3 to 7. Positions 3 and 4 also clear the cheese, 5
		// clears children 6 and 7, and 6 clears children 4 and 5.
		if (burgermanager.Position[burgermanager.Position.Count - 1] == 1) {
			PopUps.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];
			PopUps.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
			PopUps.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
			PopUps.transform.GetChild(6).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
			PopUps.transform.GetChild(7).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
		}
		if (burgermanager.Position[burgermanager.Position.Count - 1] == 2) {
			PopUps.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];
			PopUps.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
			PopUps.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
			PopUps.transform.GetChild(6).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
			PopUps.transform.GetChild(7).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
		} 
		if (burgermanager.Position[burgermanager.Position.Count - 1] == 3) {
			PopUps.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];
			PopUps.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
			PopUps.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
			PopUps.transform.GetChild(6).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
			PopUps.transform.GetChild(7).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
			PopUps.transform.GetChild(8).GetComponent<SpriteRenderer>().sprite = null;
		} 
		if (burgermanager.Position[burgermanager.Position.Count - 1] == 4) {
			PopUps.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];
			PopUps.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
			PopUps.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
			PopUps.transform.GetChild(6).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
			PopUps.transform.GetChild(7).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
			PopUps.transform.GetChild(8).GetComponent<SpriteRenderer>().sprite = null;
		} 
		if (burgermanager.Position[burgermanager.Position.Count - 1] == 5) {
			PopUps.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];
			PopUps.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
			PopUps.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
			PopUps.transform.GetChild(6).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
			PopUps.transform.GetChild(7).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
			PopUps.transform.GetChild(6).GetComponent<SpriteRenderer>().sprite = null;
			PopUps.transform.GetChild(7).GetComponent<SpriteRenderer>().sprite = null;
		} 
		if (burgermanager.Position[burgermanager.Position.Count - 1] == 6) {
			PopUps.transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[2];
			PopUps.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
			PopUps.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[3];
			PopUps.transform.GetChild(6).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
			PopUps.transform.GetChild(7).GetComponent<SpriteRenderer>().sprite = GameScript.OtherSpritesFull[4];
			PopUps.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = null;
			PopUps.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite = null;
		} 

		// Records position, bun - 1, meat - 1, cheese - 1 (or 100 when positions 3 or 4 drop the
		// cheese), drink count, then the fries and drink ids with 100 for the one left out.
		// Example: drink count 1 with drink 2 ends with 100, 2.
		AllItemCount.Add(burgermanager.Position[burgermanager.Position.Count - 1]);
		AllItemCount.Add(burgermanager.Burger[burgermanager.Burger.Count - 1] - 1);

		AllItemCount.Add(burgermanager.Meat[burgermanager.Meat.Count - 1] - 1);
		if(burgermanager.Position[burgermanager.Position.Count - 1] == 3 || burgermanager.Position[burgermanager.Position.Count - 1] == 4){
			AllItemCount.Add(100);
		}
		else{
			AllItemCount.Add(burgermanager.Cheese[burgermanager.Cheese.Count - 1] - 1);
		}
		AllItemCount.Add(burgermanager.DrinkCount[burgermanager.DrinkCount.Count - 1]);

		if (burgermanager.DrinkCount[burgermanager.DrinkCount.Count - 1] == 1) {
			PopUps.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = null;
			PopUps.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[burgermanager.DrintItem[burgermanager.DrintItem.Count - 1] - 1];

			AllItemCount.Add(100);
			AllItemCount.Add(burgermanager.DrintItem[burgermanager.DrintItem.Count - 1]);
		}
		if (burgermanager.DrinkCount[burgermanager.DrinkCount.Count - 1] == 2) {
			PopUps.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = null;
			PopUps.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[burgermanager.SauseItem[burgermanager.SauseItem.Count - 1] - 1];

			AllItemCount.Add(burgermanager.SauseItem[burgermanager.SauseItem.Count - 1]);
			AllItemCount.Add(100);
		}
		if (burgermanager.DrinkCount[burgermanager.DrinkCount.Count - 1] == 3) {
			PopUps.transform.GetChild(10).GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[burgermanager.DrintItem[burgermanager.DrintItem.Count - 1] - 1];
			PopUps.transform.GetChild(9).GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[burgermanager.SauseItem[burgermanager.SauseItem.Count - 1] - 1];

			AllItemCount.Add(burgermanager.SauseItem[burgermanager.SauseItem.Count - 1]);
			AllItemCount.Add(burgermanager.DrintItem[burgermanager.DrintItem.Count - 1]);
		}
	}

	/// <summary>
	/// Clears every direction and pose flag, so the next SetBool leaves only one of them active.
	/// </summary>
	void boolToFalse() {
		anim.SetBool ("idle", false);
		anim.SetBool ("left", false);
		anim.SetBool ("right", false);
		anim.SetBool ("front", false);
		anim.SetBool ("back", false);
		anim.SetBool ("call", false);
	}

	/// <summary>
	/// With y pointing up, a move up-right sets "right", down-right sets "front", up-left sets
	/// "back" and down-left sets "left". Because the comparisons include equality, a purely
	/// vertical or horizontal move can set two flags.
	/// </summary>
	void MoveActions(Vector3 custPos, Vector3 dirPos) {

		if (custPos.x <= dirPos.x && custPos.y <= dirPos.y) {
			anim.SetBool ("right", true);
		} 
		else if (custPos.x <= dirPos.x && custPos.y >= dirPos.y) {
			anim.SetBool ("front", true);
		} 

		if (custPos.x >= dirPos.x && custPos.y <= dirPos.y) {
			anim.SetBool ("back", true);
		}
		else if (custPos.x >= dirPos.x && custPos.y >= dirPos.y) {
			anim.SetBool ("left", true);
		}

		
	}
}
