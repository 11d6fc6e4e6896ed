/*
 * Connects the game to the Facebook SDK for login, logout, friend invites, link sharing and
 * screenshot posting, and keeps the login and logoff buttons in step with FB.IsLoggedIn. The field
 * wh_to_share records the pending action, so when ShareToFB or CallFBInvite finds the user logged
 * out and opens the login panel, CallFBLoginToShare knows which permissions to request and the
 * login callbacks know what to resume. Screenshot posts take two steps: a preview panel shows tex
 * while wwwForm holds the PNG, and ShareImagePost then sends that form to "me/photos".
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using Facebook.Unity;

public class FBManager : MonoBehaviour {

	public GameObject btn_fb_login;
	public GameObject btn_fb_logoff;
	public GameObject btn_fb_gameover_share;
	public GameObject btn_post_new_car;
	public GameObject pnl_fblogin;
	public GameObject pnl_fberror;
	public GameObject pnl_fbsuccess;
	public GameObject pnl_fb_post;
	public RawImage img_fb_post;
	public GameObject txt_explain_general;
	public GameObject txt_explain_publish;

	private int user_loggedin;
	private string AppLinkUrl = "http://carsnake.example";
	public Image image;
	private byte[] screenshot;
	/// <summary>
	/// Takes the values "link", "image", "game_image" or "invite"; ShareToFB, CallFBLoginToShare
	/// and LoginCallback branch on it by exact string match.
	/// </summary>
	private string wh_to_share = "link";

	/// <summary>
	/// Built by ShareImage or ShareGameImage and sent later by ShareImagePost, so one of those must
	/// run first.
	/// </summary>
	private WWWForm wwwForm;
	private Texture2D tex;

	void Awake () {

		user_loggedin = (PlayerPrefs.HasKey ("user_loggedin") ? PlayerPrefs.GetInt ("user_loggedin") : 0);
		Debug.Log ("user_loggedin=" + user_loggedin);

		// Init is asynchronous, so in that case the menus are set in OnInitComplete; when the SDK
		// is already initialized they are set right here.
		if (!FB.IsInitialized) {
			FB.Init(OnInitComplete, OnHideUnity);
		} else {
			FB.ActivateApp();
			DealWithFBMenus(FB.IsLoggedIn);
		}

	}

	private void OnInitComplete()
	{
		FB.ActivateApp();
		Debug.Log("Facebook Init Complete");
		Debug.Log ("FB.IsLoggedIn=" + FB.IsLoggedIn);

		//Set Facebook Logged In buttons logged in or not
		DealWithFBMenus(FB.IsLoggedIn);

		if (FB.IsLoggedIn) {
			Debug.Log ("Calling FB.GetAppLink");
			FB.GetAppLink (DealWithApplink);
		}

	}

	private void OnHideUnity(bool isGameShown)
	{
		
	}

	public void CallFBLogin() {
		wh_to_share = "link";
		FB.LogInWithReadPermissions (new List<string> ()
			{ "public_profile", "email", "user_friends" }, LoginCallback);
	}

	public void CallFBLogout() {
		FB.LogOut ();
		//set login buttons depending on loggedin status
		DealWithFBMenus (FB.IsLoggedIn);

		PlayerPrefs.SetInt ("user_loggedin", 0);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// A null result returns before the menus or login panel are touched; an error shows the error
	/// panel but still falls through to update the menus and close the login panel.
	/// </summary>
	protected void LoginCallback(IResult result)
	{
		//Alert Facebook result.
		if (result == null) {
			//Alert Facebook NULL
			Debug.Log("FBLogin NULL response");
			return;
		}
		else if (!string.IsNullOrEmpty(result.Error)) {
			//Alert Facebook ERROR!
			Debug.Log("FBLogin Error");
			pnl_fberror.SetActive (true);
		}
		else if (result.Cancelled) {
			//Alert Facebook CANCELLED!
			Debug.Log("FBLogin Cancelled");
		}
		else if (!string.IsNullOrEmpty(result.RawResult)) {
			//Congratulate Login Success
			Debug.Log("FBLogin Success");
			PlayerPrefs.SetInt("user_loggedin", 1);
			PlayerPrefs.Save();

			//if were supposed to share
			if (wh_to_share == "invite") {
				Invite ();
			}

		}

		//now that Login is done, Set Login		
		//set login buttons depending on loggedin status
		DealWithFBMenus(FB.IsLoggedIn);

		if (FB.IsLoggedIn) {
			Debug.Log ("Calling FB.GetAppLink");
			FB.GetAppLink (DealWithApplink);
		}

		pnl_fblogin.SetActive (false);
	}

	private void OnApplicationPause(bool pauseStatus) {
		// Check the pauseStatus to see if we are in the foreground
		// or background
		if (!pauseStatus) {
			//app resume
			if(FB.IsInitialized) {
				FB.ActivateApp();
			} else {
				//Handle FB.Init
				FB.Init (delegate () {
					FB.ActivateApp ();
				});
			}
		}
	}

	public void CallFBInvite() {
		if (FB.IsInitialized) {
			if (FB.IsLoggedIn) {
				Invite ();
			} else {
				txt_explain_general.SetActive (true);
				txt_explain_publish.SetActive (false);
				// Remembered so that CallFBLoginToShare logs in with read permissions and routes
				// the result to LoginCallback, which then sends the invite.
				wh_to_share = "invite";
				pnl_fblogin.SetActive (true);
			}
		}
	}

	private void Invite() {
		FB.AppRequest (
			message: "Come play this great game!",
			callback: InviteCallback
		);
	}

	public void InviteCallback (IResult result) {
		if (result.Cancelled) {
			//Alert Facebook CANCELLED!
			Debug.Log("Invite Cancelled");
		} else if (!string.IsNullOrEmpty (result.Error)) {
			//Alert Facebook ERROR!
			Debug.Log("Invite Error");
			pnl_fberror.SetActive (true);
		} else if (!string.IsNullOrEmpty (result.RawResult)) {
			//Congratulate Share Success
			Debug.Log("Invite Success");
		} 

	}

	private void DealWithFBMenus(bool isLoggedIn) {
		if (isLoggedIn) {
			btn_fb_login.SetActive (false);
			btn_fb_logoff.SetActive (true);
		} else {
			btn_fb_login.SetActive (true);
			btn_fb_logoff.SetActive (false);
		}
	}

	private void DealWithApplink(IAppLinkResult result) {
		if (!string.IsNullOrEmpty (result.Url)) {
			AppLinkUrl = result.Url;
			Debug.Log ("AppLinkURL=" + AppLinkUrl);
		}
	}

	/// <summary>
	/// Stores the requested action before checking the login, so the login-panel path can resume
	/// it; while logged in, a value that matches no branch does nothing.
	/// </summary>
	public void ShareToFB(string what_to_share) {

		wh_to_share = what_to_share;

		if (FB.IsInitialized) {
			if (FB.IsLoggedIn) {

				if (wh_to_share == "link") {
					FB.ShareLink (
						new System.Uri ("https://share.example/car-snake"),
						callback: shareCallback
					);
				}

				if (wh_to_share == "image") {
					// Posting an image needs the publish_actions permission; without it the login
					// panel opens with the publish explanation, and CallFBLoginToShare then
					// requests that permission.
					if (AccessToken.CurrentAccessToken.Permissions.Contains ("publish_actions")) {
						StartCoroutine (ShareImage ());
					} else {
						txt_explain_general.SetActive (false);
						txt_explain_publish.SetActive (true);
						pnl_fblogin.SetActive (true);		
					}
				}

				// Uses the tex and screenshot left by an earlier TakePic call rather than
				// capturing a new one.
				if (wh_to_share == "game_image") {
					if (AccessToken.CurrentAccessToken.Permissions.Contains ("publish_actions")) {
						ShareGameImage ();
					} else {
						txt_explain_general.SetActive (false);
						txt_explain_publish.SetActive (true);
						pnl_fblogin.SetActive (true);		
					}
				}

			} else {

				//if not logged in
				txt_explain_general.SetActive (true);
				txt_explain_publish.SetActive (false);
				pnl_fblogin.SetActive (true);

			}
		}
	}

	/// <summary>
	/// Reads the whole screen from the current render target into an RGB24 texture without mipmaps,
	/// keeps it in tex for the preview and stores its PNG bytes in screenshot. ReadPixels needs the
	/// frame to be fully rendered, which is why ShareImage waits for the end of the frame before
	/// calling this.
	/// </summary>
	public void TakePic() {
		int width  = Screen.width/1;
		int height = Screen.height/1;
		tex = new Texture2D(width, height, TextureFormat.RGB24, false);

		tex.ReadPixels(new Rect(0,0,width,height), 0,0);

		tex.Apply();

		screenshot = tex.EncodeToPNG();
	}

	private void ShareGameImage() {
		wwwForm = new WWWForm();
		wwwForm.AddBinaryData( "image", screenshot, "car_screenshot.png" );

		img_fb_post.texture = tex;
		pnl_fb_post.SetActive (true);
	}
		
	/// <summary>
	/// Hides the post-new-car button so it stays out of the capture, waits until rendering has
	/// finished, captures, then restores the button before showing the preview.
	/// </summary>
	private IEnumerator ShareImage() {

		btn_post_new_car.SetActive (false);
		yield return new WaitForEndOfFrame ();

		TakePic ();
		wwwForm = new WWWForm();
		wwwForm.AddBinaryData( "image", screenshot, "car_screenshot.png" );
				
		btn_post_new_car.SetActive (true);

		img_fb_post.texture = tex;
		pnl_fb_post.SetActive (true);
	}

	public void ShareImagePost() {
		
		// Sends whatever wwwForm currently holds; the preview closes as soon as the request
		// starts, before APICallback reports the outcome.
		FB.API ("me/photos", HttpMethod.POST, APICallback, wwwForm);
		pnl_fb_post.SetActive (false);
	}

	private IEnumerator CloseAfterTime() {
		yield return new WaitForSeconds (1f);

		pnl_fb_post.SetActive (false);
	}

	public void APICallback (IResult result)
	{
		if (result.Cancelled) {
			//Alert Facebook CANCELLED!
			Debug.Log("API Cancelled");
		} else if (!string.IsNullOrEmpty (result.Error)) {
			//Alert Facebook ERROR!
			Debug.Log("API Error:" + result.RawResult);
			pnl_fberror.SetActive (true);
		} else if (!string.IsNullOrEmpty (result.RawResult)) {
			//Congratulate Share Success
			Debug.Log("API Success");
		} 
	}

	public void shareCallback (IResult result) {
		if (result.Cancelled) {
			//Alert Facebook CANCELLED!
			Debug.Log("Share Cancelled");
		} else if (!string.IsNullOrEmpty (result.Error)) {
			//Alert Facebook ERROR!
			Debug.Log("Share Error:" + result.RawResult);
			pnl_fberror.SetActive (true);
		} else if (!string.IsNullOrEmpty (result.RawResult)) {
			//Congratulate Share Success
			Debug.Log("Share Success");
		} 
	}

	/// <summary>
	/// Called from the login panel: invite and link ask only for read permissions, while image and
	/// game_image ask for publish_actions. Invite results go to LoginCallback and all others to
	/// LoginShareCallback.
	/// </summary>
	public void CallFBLoginToShare() {
		if (wh_to_share == "invite") {
			FB.LogInWithReadPermissions (new List<string> ()
				{ "public_profile", "email", "user_friends" }, LoginCallback);
		}

		if (wh_to_share == "link") {
			FB.LogInWithReadPermissions (new List<string> ()
				{ "public_profile", "email", "user_friends" }, LoginShareCallback);
		}

		if (wh_to_share == "image") {
			FB.LogInWithPublishPermissions (new List<string> ()
				{ "publish_actions" }, LoginShareCallback);
		}

		if (wh_to_share == "game_image") {
			FB.LogInWithPublishPermissions (new List<string> ()
				{ "publish_actions" }, LoginShareCallback);
		}
	}

	public void LoginShareCallback(IResult result)
	{
		if (result.Cancelled) {
			//Alert Facebook CANCELLED!
			Debug.Log("Login to Share Cancelled");
		}
		else if (!string.IsNullOrEmpty(result.Error)) {
			//Alert Facebook ERROR!
			Debug.Log("Login to Share Error:" + result.RawResult);
			pnl_fberror.SetActive (true);
		}
		else if (!string.IsNullOrEmpty(result.RawResult)) {
			//Congratulate Login Success
			Debug.Log("Login to Share Success");
			// On success the saved action is retried, so an image share checks again for
			// publish_actions.
			ShareToFB (wh_to_share);
		}

		pnl_fblogin.SetActive (false);
		DealWithFBMenus(FB.IsLoggedIn);
	}

}
