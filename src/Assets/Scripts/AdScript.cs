using UnityEngine;
using admob;

public class AdScript : MonoBehaviour {
	/// <summary>
	/// Unity calls Awake on load, before any Start, so ads initialize first.
	/// </summary>
	void Awake(){
		Admob.Instance ().initAdmob (GameSettings.BannerId, GameSettings.InterstitialId);
	}
}
