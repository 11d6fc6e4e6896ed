/*
 * Exercises in-app purchasing: prices on shop labels, store-specific product ids per platform,
 * paid and declined purchases, receipts at startup, Apple-only restoring and the get-new-car
 * threshold. Outcomes are arranged through the UnityPurchasing hooks approveNextPurchase and
 * receipts before calling Purchaser. Results are read from PlayerPrefs, scene objects and the log.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests : GameTest
{
	[Fact]
	public void Each_shop_item_shows_its_products_price () {
		Launch ();

		Assert.Equal ("$1.99", Label ("t_price_police_car"));
		Assert.Equal ("$1.99", Label ("t_price_fire_truck"));
		// An unknown product yields a single space, not an empty string or an error.
		Assert.Equal (" ", Purchaser.instance.GetProductPrice ("no_such_car"));
	}

	[Fact]
	public void Product_ids_come_from_iap_names_with_their_store_prefixes () {
		Launch ();
		Assert.Equal ("com.example.carsnake.police_car", Purchaser.m_StoreController.products.WithID ("police_car").definition.storeSpecificId);

		// Relaunching on iPhone switches to the ios prefix in the store id.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Launch ();
		Assert.Equal ("com.example.carsnake.ios.fire_truck", Purchaser.m_StoreController.products.WithID ("fire_truck").definition.storeSpecificId);
	}

	[Fact]
	public void A_paid_car_is_unlocked_selected_and_shown () {
		Launch ();

		// Without this flag the purchase is declined, as the next test shows.
		UnityPurchasing.approveNextPurchase = true;
		Purchaser.instance.BuyProductID ("fire_truck");

		// fire_truck is car 3 in the item numbering, police_car is car 2.
		AssertOwnedAndSelected (3);
	}

	[Fact]
	public void An_unpaid_purchase_or_an_unknown_id_unlocks_nothing () {
		Launch ();

		Purchaser.instance.BuyProductID ("police_car");
		Assert.Contains ("PurchaseFailureReason: PaymentDeclined", log.ToString ());
		Purchaser.instance.BuyProductID ("no_such_car");
		Assert.Contains ("BuyProductID: FAIL", log.ToString ());

		// Neither attempt may write item2 or move the selection off car 1.
		Assert.False (PlayerPrefs.HasKey ("item2"));
		Assert.True (Scene ("car2_lock").activeInHierarchy);
		Assert.True (Scene ("car1_selected").activeInHierarchy);
	}

	[Fact]
	public void Receipts_found_at_start_unlock_their_cars_and_restoring_is_only_for_Apple () {
		UnityPurchasing.receipts.Add ("police_car");
		Launch ();
		AssertOwnedAndSelected (2);

		Purchaser.instance.RestorePurchases ();
		// The default test platform is Linux, so restoring is refused here.
		Assert.Contains ("RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer", log.ToString ());
	}

	[Fact]
	public void Restoring_on_Apple_asks_the_store_again () {
		Application.platform = RuntimePlatform.IPhonePlayer;
		UnityPurchasing.receipts.Add ("fire_truck");
		Launch ();
		// Clearing prefs removes the unlock made from the startup receipt, so the checks below
		// pass only if restoring unlocks car 3 again.
		PlayerPrefs.DeleteAll ();

		Purchaser.instance.RestorePurchases ();

		Assert.Contains ("RestorePurchases continuing: True", log.ToString ());
		AssertOwnedAndSelected (3);
	}

	[Fact]
	public void Get_new_car_shows_at_the_cars_price_and_not_below () {
		Launch ();
		GameCore core = GameCore.instance;

		// One short of the price keeps the button hidden and shows 1 still needed.
		core.money = core.new_car_price - 1;
		core.ResolveGetNewCar ();
		Assert.False (core.btn_get_new_car.activeInHierarchy);
		Assert.Equal ("1", core.t_money_to_go.text);

		core.money = core.new_car_price;
		core.ResolveGetNewCar ();
		Assert.True (core.btn_get_new_car.activeInHierarchy);
	}

	/// <summary>
	/// Owned in prefs, selected, unlocked in the scene, and car 1 no longer marked selected.
	/// </summary>
	static void AssertOwnedAndSelected (int item_no) {
		Assert.Equal (1, PlayerPrefs.GetInt ("item" + item_no));
		Assert.Equal (item_no, PlayerPrefs.GetInt ("selected_item"));
		Assert.False (Scene ("car" + item_no + "_lock").activeInHierarchy);
		Assert.True (Scene ("car" + item_no + "_selected").activeInHierarchy);
		Assert.False (Scene ("car1_selected").activeInHierarchy);
	}
}
