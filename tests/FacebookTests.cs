using Facebook.Unity;
using UnityEngine;
using Xunit;

public class FacebookTests : GameTest
{
	readonly FBManager fb;

	public FacebookTests () {
		Launch ();
		fb = Find<FBManager> ();
	}

	[Fact]
	public void Log_in_and_out_switch_the_buttons_and_are_saved () {
		Assert.True (fb.btn_fb_login.activeInHierarchy);

		fb.CallFBLogin ();
		Assert.False (fb.btn_fb_login.activeInHierarchy);
		Assert.True (fb.btn_fb_logoff.activeInHierarchy);
		Assert.Equal (1, PlayerPrefs.GetInt ("user_loggedin"));

		fb.CallFBLogout ();
		Assert.True (fb.btn_fb_login.activeInHierarchy);
		Assert.False (fb.btn_fb_logoff.activeInHierarchy);
		Assert.Equal (0, PlayerPrefs.GetInt ("user_loggedin"));
	}

	[Fact]
	public void A_failed_login_shows_the_error_panel_and_a_cancelled_one_nothing () {
		FB.nextCancelled = true;
		fb.CallFBLogin ();
		Assert.False (fb.pnl_fberror.activeInHierarchy);

		FB.nextError = "network error";
		fb.CallFBLogin ();
		Assert.True (fb.pnl_fberror.activeInHierarchy);
		Assert.True (fb.btn_fb_login.activeInHierarchy);
		// GameTest empties the prefs before each test, so this proves the failed login saved no
		// "user_loggedin" key at all.
		Assert.False (PlayerPrefs.HasKey ("user_loggedin"));
	}

	[Fact]
	public void Invite_asks_to_log_in_with_the_general_explanation_then_sends_the_request () {
		fb.CallFBInvite ();
		AssertAskedToLogIn (fb.txt_explain_general);

		fb.CallFBLoginToShare ();

		Assert.Contains ("Facebook: app request sent: Come play this great game!", log.ToString ());
		Assert.False (fb.pnl_fblogin.activeInHierarchy);
	}

	[Fact]
	public void Sharing_the_link_logs_in_first_then_shares () {
		fb.ShareToFB ("link");
		AssertAskedToLogIn (fb.txt_explain_general);

		fb.CallFBLoginToShare ();

		Assert.Contains ("Facebook: shared https://share.example/car-snake", log.ToString ());
	}

	[Fact]
	public void A_car_picture_needs_publish_actions_then_is_shown_and_posted () {
		// Even when logged in, sharing the image asks to log in again, with the publish
		// explanation.
		fb.CallFBLogin ();
		fb.ShareToFB ("image");
		AssertAskedToLogIn (fb.txt_explain_publish);

		fb.CallFBLoginToShare ();
		Assert.True (fb.pnl_fb_post.activeInHierarchy);
		Assert.NotNull (fb.img_fb_post.texture);
		Assert.True (fb.btn_post_new_car.activeInHierarchy);

		fb.ShareImagePost ();
		Assert.Contains ("Facebook: POST me/photos with image", log.ToString ());
		Assert.False (fb.pnl_fb_post.activeInHierarchy);
	}

	[Fact]
	public void The_game_over_picture_is_shown_and_posted () {
		fb.TakePic ();
		fb.ShareToFB ("game_image");
		fb.CallFBLoginToShare ();
		Assert.True (fb.pnl_fb_post.activeInHierarchy);

		fb.ShareImagePost ();
		Assert.Contains ("Facebook: POST me/photos with image", log.ToString ());
	}

	[Fact]
	public void Failed_shares_and_posts_show_the_error_panel () {
		fb.ShareToFB ("link");
		FB.nextError = "network error";
		fb.CallFBLoginToShare ();
		Assert.True (fb.pnl_fberror.activeInHierarchy);
		Assert.DoesNotContain ("Facebook: shared", log.ToString ());

		// The error panel is hidden by hand so the next assertion proves that the failed post
		// shows it again.
		fb.pnl_fberror.SetActive (false);
		FB.nextError = "(#200) permission denied";
		fb.ShareImagePost ();
		Assert.True (fb.pnl_fberror.activeInHierarchy);
	}

	/// <summary>
	/// Checks that the login panel is open with the expected explanation and that the other
	/// explanation is hidden.
	/// </summary>
	void AssertAskedToLogIn (GameObject explanation) {
		Assert.True (fb.pnl_fblogin.activeInHierarchy);
		Assert.True (explanation.activeInHierarchy);
		Assert.False ((explanation == fb.txt_explain_general ? fb.txt_explain_publish : fb.txt_explain_general).activeInHierarchy);
	}
}
