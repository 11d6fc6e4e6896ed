/*
 * Counts app launches in PlayerPrefs, passes that count and the iOS app id to GlobalVars, then
 * loads the game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Init : MonoBehaviour {

	public string ios_app_id;

	// Use this for initialization
	void Start () {
		GlobalVars.ios_app_id = ios_app_id;

		int launches = PlayerPrefs.HasKey ("launches") ? PlayerPrefs.GetInt ("launches") : 0;
		launches = launches + 1;
		PlayerPrefs.SetInt ("launches", launches);
		PlayerPrefs.Save ();
		GlobalVars.launches = launches;

		SceneManager.LoadScene ("game");
		
	}

}
