using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

// Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
public class Purchaser : MonoBehaviour, IStoreListener
{
	// Unity IAP
    public static IStoreController m_StoreController;          // The Unity Purchasing system.
    /// <summary>
    /// Both references are static, so a later Purchaser instance skips re-initialization.
    /// </summary>
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

	// Make a singleton
	public static Purchaser instance = null; 

	public bool failed = false;


	// Product identifiers
	public string iap_ios_prefix;
	public string iap_google_play_prefix;
	public string[] iap_names;

	public GameObject shop_object;

	// Use this for initialization
	void Start () {

		// The instance is assigned in Start. PurchaserInfo.Start reads it and needs this to have
		// run first.
		instance = this;

		DontDestroyOnLoad(this.gameObject);

        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
			InitializePurchasing();
        }

	}


	public void InitializePurchasing()
	{   
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		foreach (string name in iap_names) {

			// The generic id is the name with spaces turned into underscores. The store ids add a
			// prefix, e.g. "Red Car" with prefix "pre" gives "Red_Car" and "pre.Red_Car".
			string id = name.Replace(' ','_');
			string id_apple = iap_ios_prefix + "." + name.Replace(' ','_');
			string id_gp = iap_google_play_prefix + "." + name.Replace(' ','_');

			// Every product is non-consumable, so the store keeps a receipt that OnInitialized can
			// find again.
			builder.AddProduct(id, ProductType.NonConsumable, new IDs(){
				{ id_apple, AppleAppStore.Name },
				{ id_gp, GooglePlay.Name }
				});
		}

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
	}


	public bool IsInitialized()
	{
        // Only say we are initialized if both the Purchasing references are set.
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

	public string GetProductPrice(string productId)
	{
		try {
			if (IsInitialized ()) {

				Product product_to_get = m_StoreController.products.WithID (productId);
				if (product_to_get != null && product_to_get.availableToPurchase) {

					// product.metadata is ProductMetadata:
					return product_to_get.metadata.localizedPriceString;

				} else {
					Debug.Log ("GetProductPrice: FAIL. Either product is not found or is not available for purchase");
				}
			}
		} catch(Exception ex) {
			// Any exception is only logged, and the fallback below is returned.
			Debug.Log ("GetProductPrice: FAIL. Exception during price retrieve. " + ex);
		}

		//prices are still not available
		return " ";
	}

	public void BuyProductID(string productId)
	{
		try {

			if (IsInitialized ()) {

				Product product_to_buy = m_StoreController.products.WithID (productId);
				if (product_to_buy != null && product_to_buy.availableToPurchase) {		

					Debug.Log (String.Format ("Purchasing product asychronously: '{0}'", product_to_buy.definition.id));

					m_StoreController.InitiatePurchase (product_to_buy);

				} else {
					Debug.Log ("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}

			} else {
				Debug.Log ("BuyProductID FAIL. Not initialized.");
			}

		} catch (Exception ex) {
			Debug.Log ("BuyProductID: FAIL. Exception during purchase. " + ex);
		}
	}

	public void RestorePurchases()
	{
		// If Purchasing has not yet been set up ...
		if (!IsInitialized())
		{
			// ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}

		// If we are running on an Apple device ... 
		if (Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.OSXPlayer)
		{
			// ... begin restoring purchases
			Debug.Log("RestorePurchases started ...");

			// Fetch the Apple store-specific subsystem.
			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();

			// Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
			// the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
			apple.RestoreTransactions((result) => {
				// The first phase of restoration. If no more responses are received on ProcessPurchase then 
				// no purchases are available to be restored.
				Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});
		}
		else
		{
			// We are not running on an Apple device. No work is necessary to restore purchases.
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}


	//
	// --- IStoreListener
	//

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;

		//check for purchased products and dispatch events accordingly
		foreach (Product p in m_StoreController.products.all) {

			// Receipts for products already owned are applied to the saved items on every
			// initialization.
			if (p.hasReceipt) {

				//if we are here, we can say that this p is purchased
				//if we have the same product in string form, then
				int item_no = 2; //starting after default car
				foreach (string name in iap_names) {
					if (String.Equals(p.definition.id, name.Replace(' ','_'), StringComparison.Ordinal)) {
						Debug.Log(String.Format("ProcessExistingReceipts: '{0}'", p.definition.id));

						// Each matching receipt overwrites selected_item, so the last owned
						// product in products.all order ends up selected.
						PlayerPrefs.SetInt("selected_item", item_no);
						PlayerPrefs.SetInt("item" + item_no, 1);
						PlayerPrefs.Save();

						if (GameCore.instance != null) {
							GameCore.instance.RepopulateShop ();
						}

					}

					item_no++;
				}

			}

		}

	}


	public void OnInitializeFailed(InitializationFailureReason error)
	{
		this.failed = true;

        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}


	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{

		bool found_product = false;

		// Uses the same index-to-item mapping as OnInitialized.
		int item_no = 2; //starting after default car
		foreach (string name in iap_names) {

			if (String.Equals (args.purchasedProduct.definition.id, name.Replace(' ','_'), StringComparison.Ordinal)) {

				Debug.Log(String.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

				PlayerPrefs.SetInt("selected_item", item_no);
				PlayerPrefs.SetInt("item" + item_no, 1);
				PlayerPrefs.Save();

				if (GameCore.instance != null) {
					GameCore.instance.RepopulateShop ();
				}

				found_product = true;
			}

			item_no++;
		}


		if (!found_product) {
			// The product is not recognized.
			Debug.Log (String.Format ("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}



        // Return a flag indicating wither this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
	}



	public void OnPurchaseFailed(UnityEngine.Purchasing.Product product, PurchaseFailureReason failureReason)
	{
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
		Debug.Log(String.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}

	// OnPurchaseDeferred() is not here since we are not using Ask To Buy

}
