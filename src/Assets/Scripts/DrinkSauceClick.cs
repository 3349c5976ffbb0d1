/*
 * Lets the player pick a drink or side in the kitchen by pressing one of the named objects.
 * Picking shows the shared kitchenmanager.ob item with the matching sprite and makes it follow the
 * pointer until the button is released. OnMouseDown finds the managers and starts the drag through
 * drinkOb, Update moves the item while dragging is set, and OnMouseUp hides it again. Picks count
 * only while FinishCook is set and AllProcessCook is not. On day 1 the tutorial step in
 * firstlevelcount gates two items and places the guide arrow.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrinkSauceClick : MonoBehaviour {
	#pragma warning disable 0168 // variable declared but not used.
	#pragma warning disable 0219 // variable assigned but not used.
	private KitchenManager kitchenmanager;
	private GameManager GameScript;
	private float distance;
	private bool dragging;
	private Vector2 rayPoint;

	void OnMouseDown(){

		kitchenmanager = GameObject.Find ("kitchenbg").GetComponent<KitchenManager>();
		GameScript = GameObject.Find ("World").GetComponent<GameManager> ();
	
		if (kitchenmanager.FinishCook && !GameScript.AllProcessCook) {
		
		
			if (name == "cola1") {
				// On day 1 this cola responds only at tutorial step 17, so the player follows the
				// guided order; on other days it is always available.
				if((GameMain.day==1 && GameScript.firstlevelcount==17) || GameMain.day!=1){
					drinkOb();
					kitchenmanager.ob.GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[0];
				}
			}	
		
			if (name == "cola2") {
				drinkOb();
				kitchenmanager.ob.GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[1];
			}
		
			if (name == "coffee") {	
				drinkOb();
				kitchenmanager.ob.GetComponent<SpriteRenderer>().sprite = GameScript.DrinkSprite[2];
			}
		
			if (name == "ketchup1") {	
				// Same tutorial gate as the first cola, at step 18.
				if((GameMain.day==1 && GameScript.firstlevelcount==18) || GameMain.day!=1){
					drinkOb();
					kitchenmanager.ob.GetComponent<SpriteRenderer>().sprite =  GameScript.FriesSprite[0];
				}
			}
		
			if (name == "ketchup2") {	
				drinkOb();
				kitchenmanager.ob.GetComponent<SpriteRenderer>().sprite =  GameScript.FriesSprite[1];
			}
		
			if (name == "fries") {	
				drinkOb();
				kitchenmanager.ob.GetComponent<SpriteRenderer>().sprite = GameScript.FriesSprite[2];
			}

		}
	
	}

	void drinkOb(){
		// A sound value of 0 means sound is on, matching GameManager.Start.
		if (GameMain.sound == 0) {
			AudioSource.PlayClipAtPoint (GameScript.burgerClickSnd, new Vector3 (0, 0, -10));
		}
		kitchenmanager.ob.SetActive (true);
		// Only x and y enter the distance; the ray point at that distance gives the pointer's
		// world x/y, and z is pinned at -1.9.
		distance = Vector2.Distance (kitchenmanager.ob.transform.position, Camera.main.transform.position);
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		rayPoint = ray.GetPoint (distance);
		kitchenmanager.ob.transform.position = new Vector3 (rayPoint.x, rayPoint.y, -1.9f);
		dragging = true;

		GameScript.Arrows.transform.position = new Vector2 (4.03f, -0.1f);
	}

	void Update(){
		
		
		if (dragging) {
			distance = Vector2.Distance (kitchenmanager.ob.transform.position, Camera.main.transform.position);
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			rayPoint = ray.GetPoint (distance);
			kitchenmanager.ob.transform.position = new Vector3 (rayPoint.x, rayPoint.y, -1.9f);

		}
	}
	void OnMouseUp(){

		if (kitchenmanager.FinishCook && !GameScript.AllProcessCook) {	

			kitchenmanager = GameObject.Find ("kitchenbg").GetComponent<KitchenManager>();
			kitchenmanager.ob.transform.localScale = new Vector2 (1f, 1f);
			dragging = false;

			kitchenmanager.ob.SetActive (false);
		
			// On day 1 the arrow then moves to the next tutorial target for the current step.
			if (GameMain.day == 1) {
				firstdayarrowposForDrink ();
			}
		}
	
	}

	void firstdayarrowposForDrink(){
		switch (GameScript.firstlevelcount) {
			case 17:
			GameScript.Arrows.transform.position = new Vector2 (7.1f, 4.9f);
			break;
			case 18:
			GameScript.Arrows.transform.position = new Vector2 (6.77f, 3.92f);
			break;

		
		}
	}
}
