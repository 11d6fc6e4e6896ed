// Stand-in for Unity In-App Purchasing (UnityEngine.Purchasing), a billing service that is not rebuilt.
// Its store sells the configured products at the price that the host sets, and answers every purchase unpaid
// (a declined payment); only a test's own call may make it approve a purchase or give a product a receipt before it starts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType { NonConsumable }
	public enum PurchaseProcessingResult { Complete }
	public enum PurchaseFailureReason { PaymentDeclined }
	public enum InitializationFailureReason { PurchasingUnavailable }

	public interface IStoreListener
	{
		void OnInitialized (IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed (InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs args);
		void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase (Product product);
	}

	public interface IStoreExtension { }

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions (Action<bool> callback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T> () where T : IStoreExtension;
	}

	public class ProductDefinition
	{
		public string id;
		public string storeSpecificId;
	}

	public class ProductMetadata
	{
		public string localizedPriceString;
	}

	public class Product
	{
		public ProductDefinition definition;
		public ProductMetadata metadata;
		public bool availableToPurchase;
		public bool hasReceipt;
	}

	public class ProductCollection
	{
		public Product[] all;

		public Product WithID (string id) {
			return all.FirstOrDefault (product => product.definition.id == id);
		}
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public static class AppleAppStore { public const string Name = "AppleAppStore"; }
	public static class GooglePlay { public const string Name = "GooglePlay"; }

	// a product's store ids: { store id, store name }
	public class IDs : Dictionary<string, string> { }

	public interface IPurchasingModule { }

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance () {
			return new StandardPurchasingModule ();
		}
	}

	public class ConfigurationBuilder
	{
		internal readonly List<Product> products = new List<Product> ();

		public static ConfigurationBuilder Instance (IPurchasingModule module) {
			return new ConfigurationBuilder ();
		}

		// the product takes the id of the store of the platform: Apple's on Apple platforms, else Google Play's
		public ConfigurationBuilder AddProduct (string id, ProductType type, IDs storeIDs) {
			bool apple = Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer;
			products.Add (new Product {
				definition = new ProductDefinition { id = id, storeSpecificId = storeIDs.First (ids => ids.Value == (apple ? AppleAppStore.Name : GooglePlay.Name)).Key },
				metadata = new ProductMetadata { localizedPriceString = UnityPurchasing.price },
				availableToPurchase = true,
				hasReceipt = UnityPurchasing.receipts.Contains (id)
			});
			return this;
		}
	}

	public static class UnityPurchasing
	{
		// the stand-in store's price of every product, set by the host
		public static string price;

		// set by a test's own call only: the products that hold a receipt when the store starts, and whether the next purchase is paid
		public static readonly HashSet<string> receipts = new HashSet<string> ();
		public static bool approveNextPurchase;

		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder) {
			Store store = new Store { listener = listener, products = new ProductCollection { all = builder.products.ToArray () } };
			listener.OnInitialized (store, store);
		}
	}

	class Store : IStoreController, IExtensionProvider, IAppleExtensions
	{
		public IStoreListener listener;
		public ProductCollection products { get; set; }

		public void InitiatePurchase (Product product) {
			if (!UnityPurchasing.approveNextPurchase) {
				listener.OnPurchaseFailed (product, PurchaseFailureReason.PaymentDeclined);
				return;
			}
			UnityPurchasing.approveNextPurchase = false;
			product.hasReceipt = true;
			listener.ProcessPurchase (new PurchaseEventArgs { purchasedProduct = product });
		}

		public T GetExtension<T> () where T : IStoreExtension {
			return (T)(object)this;
		}

		// hands each product with a receipt to ProcessPurchase again
		public void RestoreTransactions (Action<bool> callback) {
			foreach (Product product in products.all.Where (product => product.hasReceipt)) {
				listener.ProcessPurchase (new PurchaseEventArgs { purchasedProduct = product });
			}
			callback (true);
		}
	}
}

namespace UnityEngine.Purchasing.Security
{
	// a placeholder, so that the scripts' using of this namespace compiles: they call nothing in it
	class Placeholder { }
}
