/*
 * Spawns customers through an animated door in a timed loop. AddingCust opens the door when adding
 * is allowed and a GameManager place is free, DoorOpen calls CharAdding a second later to create a
 * customer, and DoorClose schedules the next AddingCust: after 20 s on days 2 to 4, after 10 s
 * from day 5, and not at all on day 1.
 */
using System.Collections.Generic;
using UnityEngine;
public class CustomerCall : MonoBehaviour {

	private GameManager GameScript;

	public GameObject[] Character;
	public GameObject[] CharPoints;
	public GameObject[] CharPos1;
	public GameObject[] CharPos2;
	public GameObject[] CharPos3;
	public int[] SortPos1;
	public int[] SortPos2;
	public int[] SortPos3;
	public GameObject Door;
	/// <summary>
	/// Set to 0 after finding all three places full, so Update keeps retrying AddingCust until one
	/// frees.
	/// </summary>
	private int vacant;

	public List<int> arrayCust;

	void Start () {
		vacant = 1;
		arrayCust = new List<int>();

		for (int j = 0; j < 4; j++) {
			arrayCust.Add(j);
		}

		GameScript = GameObject.Find("World").GetComponent<GameManager>();

		AddingCust();
	}

	public void AddingCust() {
		if(!GameScript.stopAddcust){
			if (GameScript.place1 && GameScript.place2 && GameScript.place3) {
				vacant = 0;
			} 
			else {
				vacant = 1;
				Invoke ("DoorOpen", 0.1f);
			}
		}
		else{
			vacant = 1;
		}
	}

	public void CharAdding() {

		GameScript.custCount++;

		// The ascending sort and the refill below make spawns cycle through Character[0] to
		// Character[3].
		arrayCust.Sort();

		GameObject custMoove = Instantiate (Character[arrayCust[0]]);

		arrayCust.RemoveAt(0);

		if (arrayCust.Count == 0) {
			for (int j = 0; j < 4; j++) {
				arrayCust.Add(j);
			}
		}
		
		GameScript.Customer.Add(custMoove);
		Invoke ("DoorClose", 0.5f);
	}

	private void DoorOpen(){
		Door.GetComponent<Animator>().SetBool("idle", false);
		Door.GetComponent<Animator>().SetBool("open", true);
		Invoke ("CharAdding", 1f);
	}

	private void DoorClose(){
		Door.GetComponent<Animator>().SetBool("idle", true);
		Door.GetComponent<Animator>().SetBool("open", false);

		if(GameMain.day == 1){

		}
		else if(GameMain.day < 5){
			if(!GameScript.stopAddcust){
				Invoke("AddingCust", 20f);
			}
		}
		else{
			if(!GameScript.stopAddcust){
				Invoke("AddingCust", 10f);
			}
		}

	}

	void Update () {
		if (vacant == 0) {
			if (GameScript.place1 && GameScript.place2 && GameScript.place3) {
				return;
			} else {
				AddingCust();
			}
		}
	}
}
