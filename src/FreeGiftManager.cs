/*
 * Runs a timed free-gift cycle whose next due time and gift count persist in PlayerPrefs. While
 * the gift button is hidden, Update shows a countdown to next_fg_time. Once that time is reached,
 * Update calls ShouldFreeGiftBeShown, which reloads the stored time and shows either the button or
 * the countdown text. FreeGiftAnimEnd grants the coins, schedules the next gift and refreshes that
 * state.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeGiftManager : MonoBehaviour {

	public GameObject btn_show_free_gift;
	public GameObject pnl_free_gift;
	public GameObject img_free_gift;
	public GameObject img_free_gift_money;
	public Text t_free_gift_money;
	public GameObject t_next_free_gift_in;
	public GameObject btn_free_gift_get;
	public GameObject btn_free_gift_continue;

	private int free_gift_amount;
	public int[] free_gift_time_seq; // in minutes
	public System.DateTime next_fg_time;
	public int free_gift_no;

	// Use this for initialization
	void Start () {
		
		free_gift_no = (PlayerPrefs.HasKey ("free_gift_no") ? PlayerPrefs.GetInt ("free_gift_no") : 0);

	}
	
	// Update is called once per frame
	void Update () {

		if (btn_show_free_gift.activeInHierarchy == false) {
			if (next_fg_time > System.DateTime.Now) {
				System.TimeSpan times = next_fg_time.Subtract (System.DateTime.Now);
				t_next_free_gift_in.GetComponent<Text> ().text = HelperTools.timeStringHMS ((float)times.TotalSeconds);
			} 
		}

		if (btn_show_free_gift.activeInHierarchy == false) {
			if (next_fg_time <= System.DateTime.Now) {
				ShouldFreeGiftBeShown ();
			} 
		}
	}

	public void FreeGiftButton () {
		img_free_gift.GetComponent<Animator> ().SetTrigger ("go");
	}

	public void OpenFreeGiftPanel() {
		pnl_free_gift.SetActive (true);
		img_free_gift.SetActive (true);
		img_free_gift_money.SetActive (false);
		btn_free_gift_get.SetActive (true);
		btn_free_gift_continue.SetActive (false);
	}
		
	public void FreeGiftAnimEnd() {
		img_free_gift.SetActive (false);
		img_free_gift_money.SetActive (true);
		btn_free_gift_get.SetActive (false);
		btn_free_gift_continue.SetActive (true);

		// Random.Range with ints excludes its upper bound, so the award lies between 50 and 89.
		free_gift_amount = 70 + Random.Range (-20, 20);
		t_free_gift_money.text = "+" + free_gift_amount.ToString ();
		GameCore.instance.money += free_gift_amount;
		GameCore.instance.UpdateMoney ();
		GameCore.instance.SaveMoney ();
		GameCore.instance.ResolveGetNewCar ();

		ScheduleNextFreeGift ();
		ShouldFreeGiftBeShown ();

	}

	public void ShouldFreeGiftBeShown() {
		
		if (PlayerPrefs.HasKey ("next_fg_time")) {
			// The time is stored as the string form of DateTime.ToBinary and is parsed back here.
			next_fg_time = System.DateTime.FromBinary(System.Convert.ToInt64(PlayerPrefs.GetString("next_fg_time")));
		} else {
			// With nothing stored yet, the time is set five seconds in the past, so the first gift
			// is available at once.
			next_fg_time = System.DateTime.Now.AddSeconds (-5);
		}

		if (next_fg_time < System.DateTime.Now) {
			btn_show_free_gift.SetActive (true);
			t_next_free_gift_in.SetActive (false);
		} else {
			btn_show_free_gift.SetActive (false);
			t_next_free_gift_in.SetActive (true);
		}
	}

	private void ScheduleNextFreeGift() {

		int next_free_gift_after_minutes = 0;

		// Uses the entry for the current gift count, and the last entry once the count reaches the
		// end; with {5, 30, 60}, gifts 0, 1, 2 and later wait 5, 30, 60 and 60 minutes.
		if (free_gift_no < free_gift_time_seq.Length - 1) {			
			next_free_gift_after_minutes = free_gift_time_seq [free_gift_no];
		} else {
			next_free_gift_after_minutes = free_gift_time_seq [free_gift_time_seq.Length - 1];
		}

		free_gift_no = free_gift_no + 1;

		// This local is the value that gets saved; the next_fg_time field picks it up when
		// ShouldFreeGiftBeShown reads it back.
		System.DateTime next_fg_time = System.DateTime.Now.Add(System.TimeSpan.FromSeconds(next_free_gift_after_minutes*60));
		
		PlayerPrefs.SetString ("next_fg_time", next_fg_time.ToBinary().ToString());
		PlayerPrefs.SetInt ("free_gift_no", free_gift_no);
		PlayerPrefs.Save ();

		//Schedule NOTIFICATION
		NotificationsManager NM = FindObjectOfType<NotificationsManager> ();
		NM.SetNotificationText ("Car Snake", "Your free gift is ready!");
		NM.SendNotification (60 * next_free_gift_after_minutes);
	}

}
