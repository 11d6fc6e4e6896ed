/*
 * Opens the rating dialog on the third and fifth launch, unless the player has already rated or
 * dismissed it.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Rating : MonoBehaviour {

	public GameObject grp_rate;

	// Use this for initialization
	void Start()
	{
		// Defaults to 1 when Init has not stored a count, which keeps the dialog hidden.
		int launches = PlayerPrefs.HasKey ("launches") ? PlayerPrefs.GetInt ("launches") : 1;
		int rated = PlayerPrefs.HasKey ("rated") ? PlayerPrefs.GetInt ("rated") : 0;

		Debug.Log ("launches: " + launches);

		if (launches == 3 || launches == 5) {
			if (rated == 0) {
				grp_rate.SetActive (true);
			}
		}

	}

	// Update is called once per frame
	void Update () {

	}



	public void CloseDialog() {
		grp_rate.SetActive (false);
		// Closing counts as rated, so the dialog does not come back on a later launch.
		PlayerPrefs.SetInt ("rated", 1);
		PlayerPrefs.Save ();
	}

	public void GoURL(string url) {
		Application.OpenURL (url);
	}

	public void ShowDialog() {
		grp_rate.SetActive (true);
	}

	public void Rate() {
		Application.OpenURL ("market://details?id=" + Application.bundleIdentifier);
		PlayerPrefs.SetInt ("rated", 1);
		PlayerPrefs.Save ();
	}

}
