/*
 * Shows the player's money, the new-car button and the shop from the saved prefs. Awake publishes
 * the instance; Start loads "money" (0 when unsaved), then fills the money label, chooses between
 * the get-new-car button and the amount still missing, and marks each car as locked or selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCore : MonoBehaviour {

	// Make a singleton
	public static GameCore instance = null;

	public int money;
	public Text t_money;

	public int new_car_price;
	public GameObject btn_get_new_car;
	public Text t_money_to_go;

	// one of each per car, the default car 1 first
	public GameObject[] shop_locks;
	public GameObject[] shop_selected;

	void Awake () {
		instance = this;
	}

	// Use this for initialization
	void Start () {
		money = PlayerPrefs.HasKey ("money") ? PlayerPrefs.GetInt ("money") : 0;
		UpdateMoney ();
		ResolveGetNewCar ();
		RepopulateShop ();
	}

	public void UpdateMoney () {
		t_money.text = money.ToString ();
	}

	public void SaveMoney () {
		PlayerPrefs.SetInt ("money", money);
		PlayerPrefs.Save ();
	}

	public void ResolveGetNewCar () {
		// With 20 money and a price of 50, the button hides and the label shows "30".
		if (money >= new_car_price) {
			btn_get_new_car.SetActive (true);
			t_money_to_go.gameObject.SetActive (false);
		} else {
			btn_get_new_car.SetActive (false);
			t_money_to_go.gameObject.SetActive (true);
			t_money_to_go.text = (new_car_price - money).ToString ();
		}
	}

	public void RepopulateShop () {
		int selected_item = PlayerPrefs.HasKey ("selected_item") ? PlayerPrefs.GetInt ("selected_item") : 1;

		for (int item_no = 1; item_no <= shop_locks.Length; item_no++) {
			int owned = PlayerPrefs.HasKey ("item" + item_no) ? PlayerPrefs.GetInt ("item" + item_no) : 0;
			// Car 1 is never locked, and shop_selected must be at least as long as shop_locks.
			shop_locks [item_no - 1].SetActive (item_no != 1 && owned == 0);
			shop_selected [item_no - 1].SetActive (item_no == selected_item);
		}

		Debug.Log ("Shop repopulated, selected_item=" + selected_item);
	}

}
