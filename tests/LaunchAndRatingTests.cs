/*
 * Drives repeated game launches through the shared test base and checks the launch counter, the
 * rating dialog's schedule and its rate, close and link actions. Results are read from
 * PlayerPrefs, scene components and the captured log.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LaunchAndRatingTests : GameTest
{
	[Fact]
	public void Launch_is_counted_across_starts_and_loads_the_game () {
		Launch ();
		// PlayerPrefs survive between launches within a test, so the counter reaches 2 instead of
		// restarting at 1.
		Launch ();

		Assert.Equal (2, PlayerPrefs.GetInt ("launches"));
		Assert.Equal (2, GlobalVars.launches);
		Assert.Equal ("000000000", GlobalVars.ios_app_id);
		// Init being gone and GameCore present is how the test sees that the game scene loaded.
		Assert.Null (Find<Init> ());
		Assert.NotNull (Find<GameCore> ());
	}

	[Fact]
	public void Rating_dialog_shows_on_launches_3_and_5_only_and_never_once_rated () {
		List<bool> shown = new List<bool> ();
		for (int launch = 1; launch <= 6; launch++) {
			Launch ();
			shown.Add (Find<Rating> ().grp_rate.activeInHierarchy);
		}
		// Launches 1 to 6 map to this list, so only the third and fifth show the dialog.
		Assert.Equal (new[] { false, false, true, false, true, false }, shown);

		// With the counter at 2 the next launch is the third, so only the rated flag can keep the
		// dialog hidden.
		PlayerPrefs.SetInt ("launches", 2);
		PlayerPrefs.SetInt ("rated", 1);
		Launch ();
		Assert.False (Find<Rating> ().grp_rate.activeInHierarchy);
	}

	[Fact]
	public void Rate_opens_the_market_page_and_stops_asking () {
		PlayerPrefs.SetInt ("launches", 2);
		Launch ();

		Find<Rating> ().Rate ();

		Assert.Contains ("OpenURL: market://details?id=com.example.carsnake", log.ToString ());
		// Counter 4 makes the next launch the fifth, a showing launch, so a hidden dialog proves
		// Rate stopped the asking.
		PlayerPrefs.SetInt ("launches", 4);
		Launch ();
		Assert.False (Find<Rating> ().grp_rate.activeInHierarchy);
	}

	[Fact]
	public void Dialog_shows_closes_for_good_and_opens_links () {
		Launch ();
		Rating rating = Find<Rating> ();

		rating.ShowDialog ();
		Assert.True (rating.grp_rate.activeInHierarchy);
		rating.CloseDialog ();
		Assert.False (rating.grp_rate.activeInHierarchy);
		// Closing is stored as rated, which keeps the dialog hidden on later scheduled launches.
		Assert.Equal (1, PlayerPrefs.GetInt ("rated"));

		rating.GoURL ("https://example.com/more-games");
		Assert.Contains ("OpenURL: https://example.com/more-games", log.ToString ());
	}
}
