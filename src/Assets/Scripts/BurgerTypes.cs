/*
 * Keeps a queue of random burger orders as seven parallel integer lists, where one index describes
 * one order across all of them. AddingItems rolls each field of a new order and appends it to the
 * tail. The current day and four shop purchase flags widen the ranges it rolls from. RemoveItems
 * drops the head entry from every list at once. Start must create the lists before the first
 * AddingItems call.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class BurgerTypes : MonoBehaviour {
	public int burgerCount;
	public int cheeseCount;
	public int meatCount;
	public bool cheeseFlag;
	public int itemPosition;
	public int WithDrink;
	public int DrinkNum;
	public int SauseNum;
	public List<int> Burger;
	public List<int> Cheese;
	public List<int> Meat;
	public List<int> Position;
	public List<int> DrinkCount;
	public List<int> DrintItem;
	public List<int> SauseItem;
	private GameManager GameScript;

	void Start(){
		Position = new List<int>();
		Burger = new List<int>();
		Cheese = new List<int>();
		Meat = new List<int>();
		DrinkCount = new List<int> ();
		DrintItem = new List<int> ();
		SauseItem = new List<int>();
	}

	public void AddingItems(){
		GameScript = GameObject.Find("World").GetComponent<GameManager>();
		// Picks a random index into GameManager's Burgercnt list, so the burger count is always
		// one of that list's stored values.
		int burger = UnityEngine.Random.Range (0,GameScript.Burgercnt.Count);
		burgerCount = GameScript.Burgercnt[burger];
		// Integer Random.Range excludes its upper bound, so cheese is 1–2 and meat is 1–4.
		// WithDrink is 1–3 after day 7 and 1–2 before it.
		cheeseCount = UnityEngine.Random.Range (1, 3);
		meatCount = UnityEngine.Random.Range (1, 5);
		if(GameMain.day > 7){
			WithDrink = UnityEngine.Random.Range (1, 4);
		}else{
			WithDrink = UnityEngine.Random.Range (1, 3);
		}
		// Shop flags 5 and 7 set the drink kind. Neither gives 1, both give 1–3, and only flag 5
		// gives 1 or 2. Only flag 7 gives 1 or 3, because a roll of 2 becomes 3. Values other than
		// 0 or 1 match no branch and keep the previous DrinkNum.
		if(GameMain.shopflag[5] == 0 && GameMain.shopflag[7] == 0){
			DrinkNum = 1;
		}else if(GameMain.shopflag[5] == 1 && GameMain.shopflag[7] == 1){
			int wd = UnityEngine.Random.Range (1, 4);
			if(wd >=3){
				wd = 3;
			}
			DrinkNum = wd;
		}else if(GameMain.shopflag[5] == 1 && GameMain.shopflag[7] == 0){
			int wd = UnityEngine.Random.Range (1, 3);
			if(wd == 1){
				DrinkNum = 1;
			}else{
				DrinkNum = 2;
			}
		}else if(GameMain.shopflag[7] == 1 && GameMain.shopflag[5] == 0){
			int wd = UnityEngine.Random.Range (1, 3);
			if(wd == 2){
				DrinkNum = 3;
			}else{
				DrinkNum = wd;
			}
		}

		// The sauce kind follows the same scheme, using flags 4 and 6 in place of 5 and 7.
		if(GameMain.shopflag[4] == 0 && GameMain.shopflag[6] == 0){
			SauseNum = 1;
		}else if(GameMain.shopflag[4] == 1 && GameMain.shopflag[6] == 1){
			int wd = UnityEngine.Random.Range (1, 4);
			if(wd >=3){
				wd = 3;
			}
			SauseNum = wd;
		}else if(GameMain.shopflag[4]== 1 && GameMain.shopflag[6] == 0){
			int wd = UnityEngine.Random.Range (1, 3);
			if(wd == 1){
				SauseNum = 1;
			}else{
				SauseNum = 2;
			}
		}else if(GameMain.shopflag[6] == 1 && GameMain.shopflag[4] == 0){
			int wd = UnityEngine.Random.Range (1, 3);
			if(wd == 2){
				SauseNum = 3;
			}else{
				SauseNum = wd;
			}
		}
		// On day 1, Range(1, 2) can only return 1; later days pick a position from 1 to 5.
		if (GameMain.day == 1) {
			itemPosition = UnityEngine.Random.Range (1, 2);
		} else {
			itemPosition = UnityEngine.Random.Range (1, 6);
		}

		Position.Add (itemPosition);
		Burger.Add(burgerCount);
		Cheese.Add(cheeseCount);
		Meat.Add(meatCount);
		DrinkCount.Add (WithDrink);
		DrintItem.Add (DrinkNum);
		SauseItem.Add (SauseNum);
	}

	/// <summary>
	/// Removes the oldest order. With no orders queued, the first RemoveAt throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public void RemoveItems(){
		Position.RemoveAt (0);
		Burger.RemoveAt(0);
		Cheese.RemoveAt (0);
		Meat.RemoveAt (0);
		DrinkCount.RemoveAt (0);
		DrintItem.RemoveAt (0);
		SauseItem.RemoveAt (0);
	}
}
