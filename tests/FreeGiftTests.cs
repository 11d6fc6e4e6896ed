/*
 * Checks the free gift's award, its saving, the countdown and the reminder. Each test launches the
 * game over chosen prefs and calls FreeGiftManager as the buttons and animation event would. The
 * host's gift sequence is 1, 10 and 60 minutes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FreeGiftTests : GameTest
{
	[Fact]
	public void A_due_gift_is_unwrapped_awarded_saved_and_the_next_one_counted_down () {
		Launch ();
		FreeGiftManager gift = Find<FreeGiftManager> ();
		Assert.True (gift.btn_show_free_gift.activeInHierarchy);

		gift.OpenFreeGiftPanel ();
		gift.FreeGiftButton ();
		Assert.Contains ("Animator img_free_gift: go", log.ToString ());
		gift.FreeGiftAnimEnd ();

		int money = PlayerPrefs.GetInt ("money");
		Assert.InRange (money, 50, 89);
		Assert.Equal ("+" + money, gift.t_free_gift_money.text);
		Assert.Equal (money.ToString (), Label ("t_money"));
		Assert.True (GameCore.instance.btn_get_new_car.activeInHierarchy);
		Assert.False (gift.btn_show_free_gift.activeInHierarchy);
		// After one frame the countdown reads 00:00:59: a little time has passed since the 60 s
		// were set, and timeStringHMS truncates, e.g. 59.98 to 59.
		Program.Frame ();
		Assert.Equal ("00:00:59", gift.t_next_free_gift_in.GetComponent<Text> ().text);
	}

	[Fact]
	public void The_reminder_is_scheduled_for_when_the_next_gift_is_due () {
		Launch ();
		Find<FreeGiftManager> ().FreeGiftAnimEnd ();

		Assert.Contains ("Notification 1 in 60 s: Car Snake - Your free gift is ready!", log.ToString ());
	}

	[Fact]
	public void Each_award_is_50_to_89_added_to_the_saved_money () {
		PlayerPrefs.SetInt ("money", 1000);
		Launch ();
		FreeGiftManager gift = Find<FreeGiftManager> ();

		int saved = 1000, lowest = int.MaxValue, highest = 0;
		// 600 draws make both ends of the range all but certain to turn up.
		for (int i = 0; i < 600; i++) {
			gift.FreeGiftAnimEnd ();
			int award = PlayerPrefs.GetInt ("money") - saved;
			saved += award;
			lowest = Math.Min (lowest, award);
			highest = Math.Max (highest, award);
		}
		Assert.Equal (50, lowest);
		Assert.Equal (89, highest);
	}

	[Fact]
	public void The_next_gift_follows_the_sequence_then_its_last_entry () {
		// Gift number 1 picks the 10-minute entry, so the reminder is 600 s; two more gifts reach
		// the 60-minute entry.
		PlayerPrefs.SetInt ("free_gift_no", 1);
		Launch ();
		FreeGiftManager gift = Find<FreeGiftManager> ();

		gift.FreeGiftAnimEnd ();
		Assert.Contains ("Notification 1 in 600 s", log.ToString ());
		Assert.Equal (2, PlayerPrefs.GetInt ("free_gift_no"));
		Assert.InRange (gift.next_fg_time, DateTime.Now.AddMinutes (9.9), DateTime.Now.AddMinutes (10));

		gift.FreeGiftAnimEnd ();
		gift.FreeGiftAnimEnd ();
		Assert.Contains ("Notification 1 in 3600 s", log.ToString ());
	}

	[Fact]
	public void A_gift_not_yet_due_shows_the_countdown_and_the_button_once_due () {
		PlayerPrefs.SetString ("next_fg_time", DateTime.Now.AddHours (2).ToBinary ().ToString ());
		Launch ();
		FreeGiftManager gift = Find<FreeGiftManager> ();
		Program.Frame ();
		Assert.False (gift.btn_show_free_gift.activeInHierarchy);
		Assert.Equal ("01:59:59", gift.t_next_free_gift_in.GetComponent<Text> ().text);

		// The saved time and the field both move into the past, so the next frame finds the gift
		// due whichever one it reads.
		PlayerPrefs.SetString ("next_fg_time", DateTime.Now.AddSeconds (-1).ToBinary ().ToString ());
		gift.next_fg_time = DateTime.Now.AddSeconds (-1);
		Program.Frame ();
		Assert.True (gift.btn_show_free_gift.activeInHierarchy);
		Assert.False (gift.t_next_free_gift_in.activeInHierarchy);
	}
}
