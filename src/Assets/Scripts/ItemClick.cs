/*
 * Handles clicks on kitchen objects. Pressing the make button starts cooking, pressing an
 * ingredient starts dragging the shared KitchenManager.ob sprite, and releasing the mouse ends
 * that drag. OnMouseDown finds GameManager and KitchenManager in the scene and checks the room and
 * cook state. It then routes by object name or tag to a goto...Drag method, which calls dragOb and
 * sets the dragged sprite. On day 1, each item only responds when firstlevelcount equals its
 * tutorial step, and OnMouseUp then moves the Arrows guide to that step's position. OnMouseUp
 * reads GameScript and kitchenmanager, which only an earlier OnMouseDown on this component
 * assigns.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemClick : MonoBehaviour
{
	/// <summary>
	/// Assigned in OnMouseDown only after the kitchen-room and shop checks pass; it holds the drag
	/// state (ob, distance, rayPoint, dragging, colliders) that the other methods update.
	/// </summary>
	KitchenManager kitchenmanager;
	BurgerTypes burgermanager;
	
	GameManager GameScript;

	void OnMouseDown()
	{
		// Looked up again on every press; OnMouseUp depends on this field being set here first.
		GameScript =  GameObject.Find("World").GetComponent<GameManager>();

		if (GameScript.KitchenRoom.activeSelf == true && GameScript.ShopPage.activeSelf == false) {
			kitchenmanager = GameObject.Find ("kitchenbg").GetComponent<KitchenManager> ();
			if (GameScript.AllProcessCook == false && kitchenmanager.FinishCook == false && kitchenmanager.started == true) {
				if (gameObject.name == "makebtn") {

					// && binds tighter than ||, so this reads (day 1 and step 15) or any other
					// day. For example, on day 1 at step 14 the press is ignored.
					if (GameMain.day == 1 && GameScript.firstlevelcount == 15 || GameMain.day != 1) {

						if (GameMain.day == 1) {
							// firstlevelcount becomes 16, which has no case in firstdayarrowpos,
							// so later releases leave the arrow where it is.
							GameScript.firstlevelcount = 16;
							GameScript.Arrows.SetActive (false);
						}

						// Sounds play only when GameMain.sound is 0, at a fixed point in front of
						// the camera.
						if (GameMain.sound == 0) {
							AudioSource.PlayClipAtPoint (GameScript.burgerActionSnd, new Vector3 (0, 0, -10));
							AudioSource.PlayClipAtPoint (GameScript.ClickSnd, new Vector3 (0, 0, -10));
						}

						gameObject.SetActive (false);
						kitchenmanager.BunsFull.SetActive (false);
						kitchenmanager.CheeseFull.SetActive (false);
						kitchenmanager.OnionFull.SetActive (false);
						kitchenmanager.TomatoFull.SetActive (false);
						kitchenmanager.LeafFull.SetActive (false);
						kitchenmanager.MeatsFull.SetActive (false);
						kitchenmanager.CookEffect.SetActive (true);
						kitchenmanager.Cook.GetComponent<Animator> ().SetBool ("cooking", true);
						kitchenmanager.cookinprocess = true;
					}

				} else {
					// Ingredients respond only while MakeBtn is false.
					if (kitchenmanager.MakeBtn == false) {

						// The tags are tested independently, so an object with any other tag does
						// nothing.
						if (gameObject.tag == "Buns") {
						
							gotoBunDrag ();
						
						}
						if (gameObject.tag == "cheese") {
						
							gotoCheeseDrag ();
						
						}
					
						if (gameObject.tag == "otheritems") {

							gotoItemDrag ();						
						}	
					
							if (gameObject.tag == "meat") {
					
							gotoMeatDrag ();
							}

						
					}
				}
			}
		}
	}



	/// <summary>
	/// Starts a drag by showing ob and placing it under the cursor. The ray point is taken at ob's
	/// 2D distance from the camera, then ob is set 1 unit higher at z -1.9. The call also sets
	/// dragging and clears colliders, which OnMouseUp requires.
	/// </summary>
	void dragOb()
	{
		if (GameMain.sound == 0) {
			AudioSource.PlayClipAtPoint (GameScript.burgerClickSnd, new Vector3 (0, 0, -10));
		}

		kitchenmanager.ob.SetActive (true);
		kitchenmanager.distance = Vector2.Distance (kitchenmanager.ob.transform.position, Camera.main.transform.position);
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		kitchenmanager.rayPoint = ray.GetPoint (kitchenmanager.distance);
		kitchenmanager.ob.transform.position = new Vector3 (kitchenmanager.rayPoint.x, kitchenmanager.rayPoint.y + 1, -1.9f);
		kitchenmanager.colliders = false;
		kitchenmanager.dragging = true;

		// This runs on every drag start, on any day.
		GameScript.Arrows.transform.position = new Vector2 (4.03f, -0.1f);
	}




	void OnMouseUp()
	{
		// colliders == false holds only after dragOb has run, so a release with no drag started
		// does nothing.
		if (GameScript.KitchenRoom.activeSelf == true && GameScript.ShopPage.activeSelf == false && kitchenmanager.colliders == false && GameScript.AllProcessCook == false && kitchenmanager.FinishCook == false && kitchenmanager.MakeBtn == false && kitchenmanager.started == true) {

			// Resets the 0.5 scale that gotoMeatDrag applies.
			kitchenmanager.ob.transform.localScale = new Vector2 (1, 1);
			kitchenmanager.dragging = false;
			kitchenmanager.ob.SetActive (false);
			kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = null;

			if(GameMain.day == 1){

				firstdayarrowpos ();

			}


		}

	}

	/// <summary>
	/// Maps the current tutorial step to an arrow position. Steps with no case, such as 10 or 16,
	/// leave the arrow at the spot dragOb last set, which is (4.03, -0.1).
	/// </summary>
	void firstdayarrowpos()
	{
		switch (GameScript.firstlevelcount) {

		case 1:
			
			GameScript.Arrows.transform.position = new Vector2 (-7.09f, 5.54f);
			break;
		case 2:
			
			GameScript.Arrows.transform.position = new Vector2 (-5.06f, 5.54f);

			break;
		case 3:

			GameScript.Arrows.transform.position = new Vector2 (-3.28f, 5.54f);
			break;
		case 4:
			
			GameScript.Arrows.transform.position = new Vector2 (-1.3f, 5.54f);
			break;
		case 5:
		
			GameScript.Arrows.transform.position = new Vector2 (-5.3f, 1.83f);
			break;
		case 6:
			
			GameScript.Arrows.transform.position = new Vector2 (-3.32f, 1.83f);
			break;
		case 7:
			
			GameScript.Arrows.transform.position = new Vector2 (-1.22f, 0.2f);
			break;
		case 8:
			GameScript.Arrows.transform.position = new Vector2 (-5.44f, -0.24f);
			break;
		case 9:
			GameScript.Arrows.transform.position = new Vector2 (0.34f, 1.32f);
			break;
		case 11:
			GameScript.Arrows.transform.position = new Vector2 (-6.7f, -1.68f);
			break;
		case 12:
			GameScript.Arrows.transform.position = new Vector2 (-3.52f, -1.84f);
			break;
		case 13:
			GameScript.Arrows.transform.position = new Vector2 (-0.03f, -1.79f);
			break;
		case 14:
			GameScript.Arrows.transform.position = new Vector2 (3.73f, -1.74f);
			break;
		case 15:
			GameScript.Arrows.transform.position = new Vector2 (7.28f, -1.33f);
			break;
		}

	}

	/// <summary>
	/// bun1 to bun4 are gated on day 1 by steps 1 to 4, and bunN uses BunSpritesFull[N-1]. bun5 to
	/// bun8 have no step check, so they drag at any step.
	/// </summary>
	void gotoBunDrag()
	{
		if (gameObject.name == "bun1") {

			if (GameMain.day == 1 && GameScript.firstlevelcount == 1 || GameMain.day != 1) {

				dragOb ();

				// The sprite is set after dragOb so it lands on the ob that dragOb just activated.
				kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.BunSpritesFull [0];
			}

		}
		if (gameObject.name == "bun2") {

			if (GameMain.day == 1 && GameScript.firstlevelcount == 2 || GameMain.day != 1) {
				dragOb ();

			kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.BunSpritesFull [1];
			}
			

		}
		if (gameObject.name == "bun3") {
			if (GameMain.day == 1 && GameScript.firstlevelcount == 3 || GameMain.day != 1) {
				dragOb ();

			kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.BunSpritesFull [2];
			}

		}
		if (gameObject.name == "bun4") {

			if (GameMain.day == 1 && GameScript.firstlevelcount == 4 || GameMain.day != 1) {
				dragOb ();

			kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.BunSpritesFull [3];
			}

		}
		if (gameObject.name == "bun5") {
			dragOb ();

			kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.BunSpritesFull [4];

		}
		if (gameObject.name == "bun6") {
			dragOb ();

			kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.BunSpritesFull [5];

		}
		if (gameObject.name == "bun7") {
			dragOb ();

			kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.BunSpritesFull [6];

		}
		if (gameObject.name == "bun8") {
			dragOb ();

			kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.BunSpritesFull [7];

		}

	}

	/// <summary>
	/// cheese1 and cheese2 are day-1 steps 5 and 6, and they use CheeseSpritesFull indices 2 and 3.
	/// </summary>
	void gotoCheeseDrag()
	{
		if (gameObject.name == "cheese1") {

			if (GameMain.day == 1 && GameScript.firstlevelcount == 5 || GameMain.day != 1) {
				dragOb ();

				kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.CheeseSpritesFull [2];
			}

		}
		if (gameObject.name == "cheese2") {
			if (GameMain.day == 1 && GameScript.firstlevelcount == 6 || GameMain.day != 1) {
				dragOb ();
				kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.CheeseSpritesFull [3];
			}
			

		}

	}

	/// <summary>
	/// onion, tomato and leaf are day-1 steps 7 to 9, mapped to OtherSpritesFull[0] to [2].
	/// </summary>
	void gotoItemDrag()
	{
		if (gameObject.name == "onion") {

			if (GameMain.day == 1 && GameScript.firstlevelcount == 7 || GameMain.day != 1) {
				dragOb ();

				kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.OtherSpritesFull [0];
			}
			

		}

		if (gameObject.name == "tomato") {
			if (GameMain.day == 1 && GameScript.firstlevelcount == 8 || GameMain.day != 1) {
				dragOb ();

				kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.OtherSpritesFull [1];
			}
			

		}

		if (gameObject.name == "leaf") {
			if (GameMain.day == 1 && GameScript.firstlevelcount == 9 || GameMain.day != 1) {
				dragOb ();

				kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.OtherSpritesFull [2];
			}

		}
	}

	void gotoMeatDrag()
	{
		// The scale is set before the name and step checks, so every meat press changes it, even a
		// rejected one. OnMouseUp sets it back to 1 once a drag has begun.
		kitchenmanager.ob.transform.localScale = new Vector2 (0.5f, 0.5f);

		// meat1 to meat4 are day-1 steps 11 to 14, mapped to MeatsSpritesFull[0] to [3].
		if (gameObject.name == "meat1") {
			if (GameMain.day == 1 && GameScript.firstlevelcount == 11 || GameMain.day != 1) {
				dragOb ();

				kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.MeatsSpritesFull [0];
			}

		}
		if (gameObject.name == "meat2") {

			if (GameMain.day == 1 && GameScript.firstlevelcount == 12 || GameMain.day != 1) {
				dragOb ();

				kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.MeatsSpritesFull [1];
			}

		}
		if (gameObject.name == "meat3") {

			if (GameMain.day == 1 && GameScript.firstlevelcount == 13 || GameMain.day != 1) {
				dragOb ();

				kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.MeatsSpritesFull [2];
			}

			

		}
		if (gameObject.name == "meat4") {

			if (GameMain.day == 1 && GameScript.firstlevelcount == 14 || GameMain.day != 1) {
				dragOb ();

				kitchenmanager.ob.GetComponent<SpriteRenderer> ().sprite = GameScript.MeatsSpritesFull [3];

			}


		}

	}
}
