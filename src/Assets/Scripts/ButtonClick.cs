/*
 * Handles taps on buttons and coins in one OnMouseDown, choosing the action by the clicked
 * object's name. It reaches shared state through the GameManager on the World object. Each branch
 * switches scene objects on or off and plays a sound when GameMain.sound is 0. On day 1, some
 * branches advance GameScript.firstlevelcount and move the tutorial arrow.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonClick : MonoBehaviour {
	private KitchenManager kitchenmanager;
	private GameManager GameScript ;
	private kitchenPress kitchenDoor;
	private HeroAction hero;
	void OnMouseDown(){
		// The manager is looked up on every click, so nothing has to be set up before the first
		// tap.
		GameScript = GameObject.Find("World").GetComponent<GameManager>();
		// Acts only while the kitchen room is showing. It returns to the game room, closes the
		// kitchen door and hides this button last.
		if (gameObject.name == "gobtn" && gameObject.activeSelf && GameScript.KitchenRoom.activeSelf) {
			if (GameMain.sound == 0) {
				AudioSource.PlayClipAtPoint (GameScript.kitchenDoorSnd, new Vector3 (0f, 0f, -10f));
			}
			kitchenmanager = GameObject.Find ("kitchenbg").GetComponent<KitchenManager>();
			GameScript.KitchenRoom.SetActive (false);
			GameScript.GameRoom.SetActive(true);
			GameScript.GoalBox.SetActive(true);
			GameScript.dayBox.SetActive (true);
			kitchenDoor = GameObject.Find ("kitchendoor").GetComponent<kitchenPress> ();
			hero = GameObject.Find ("hero").GetComponent<HeroAction> ();
			kitchenDoor.DooClosed ();
			GameScript.GetTheOrder.SetActive (false);
			// Destroys the object held by the kitchen manager, if there is one, before leaving the
			// kitchen.
			if (kitchenmanager.ob != null)
			{
				Object.Destroy (kitchenmanager.ob);
			}
			// When AllProcessCook is set, the hero leaves carrying the tray. On day 1 this also
			// sets tutorial step 20 and moves the arrow.
			if (!GameScript.AllProcessCook) {
				hero.flagOff ();
			} else {
				hero.flagOffWithTray ();
				if (GameMain.day == 1) {
					GameScript.firstlevelcount = 20;
					GameScript.Arrows.SetActive (true);
					GameScript.Arrows.transform.position = new Vector2 (6.6f, 2.2f);
				}
			}
			gameObject.SetActive (false);
		} 
		// Collecting a coin hides it, clears its place flag and plays the shared particle effect
		// at the coin's position.
		if (gameObject.name == "money1" && gameObject.activeSelf) {
			if (GameMain.sound == 0) {
				AudioSource.PlayClipAtPoint (GameScript.CoinSnd, new Vector3 (0f, 0f, -10f));
			}
			gameObject.SetActive (false);
			GameScript.place1 = false;
			GameScript.particleObj.SetActive (true);
			GameScript.particleObj.transform.position = new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y);
			GameScript.particle1.Play ();
		}
		if (gameObject.name == "money2"& gameObject.activeSelf) {
			if (GameMain.sound == 0) {
				AudioSource.PlayClipAtPoint (GameScript.CoinSnd, new Vector3 (0f, 0f, -10f));
			}
			gameObject.SetActive (false);
			GameScript.place2 = false;
			GameScript.particleObj.SetActive (true);
			GameScript.particleObj.transform.position = new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y);
			GameScript.particle1.Play ();
		}
		if (gameObject.name == "money3"& gameObject.activeSelf) {
			if (GameMain.sound == 0) {
				AudioSource.PlayClipAtPoint (GameScript.CoinSnd, new Vector3 (0f, 0f, -10f));
			}
			GameScript.Arrows.SetActive (false);
			GameScript.particleObj.SetActive (true);
			GameScript.particleObj.transform.position = new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y);
			GameScript.particle1.Play ();
			// On day 1 the third coin sets tutorial step 23 and shows again the arrow hidden just
			// above, at a new position.
			if (GameMain.day == 1) {
				GameScript.firstlevelcount = 23;
				GameScript.Arrows.SetActive (true);
				GameScript.Arrows.transform.position = new Vector2 (8.04f, -2.62f);
			}
			gameObject.SetActive (false);
			GameScript.place3 = false;
		}
		if (gameObject.name == "shopbtn" && !GameScript.ShopPage.activeSelf && !GameScript.Paused) {
			// On day 1 this button works only at tutorial step 23. On other days it opens the shop
			// whenever the shop is closed and the game is not paused.
			if ((GameMain.day == 1 && GameScript.firstlevelcount == 23) || GameMain.day != 1) {
				if (GameMain.sound == 0) {
					AudioSource.PlayClipAtPoint (GameScript.ClickSnd, new Vector3 (0f, 0f, -10f));
				}
				if (GameMain.day == 1) {
					GameScript.firstlevelcount = 24;
					GameScript.Arrows.SetActive (true);
					GameScript.Arrows.transform.position = new Vector2 (-3.66f, -1.77f);
				}
				GameScript.ShopPage.SetActive (true);
			}
		}
		// Destroys every customer object and empties the list, then removes the ad banner and
		// loads MenuScene.
		if (gameObject.name == "yes") {
	     	for(int i = 0 ; i < GameScript.Customer.Count; i++){
	     		Object.Destroy(GameScript.Customer[i]);
	     	}
			GameScript.Customer.Clear();
			GameMain.AdBannerRemove ();
			SceneManager.LoadScene ("MenuScene");
		}
		// Closes the exit message and unpauses the game.
		if (gameObject.name == "no") {
			GameScript.ExitMsg.SetActive (false);
			GameScript.Paused = false;
		}
	}
}
