// Stand-in for Unity IAP (not its code), a billing service: no store here, so every purchase
// comes back unpaid (PaymentDeclined) unless a test itself sets payForTest.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing {
	public enum ProductType { Consumable }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum PurchaseFailureReason { PaymentDeclined }
	public enum InitializationFailureReason { PurchasingUnavailable }

	public interface IExtensionProvider { }

	public interface IStoreController {
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IStoreListener {
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}

	public class ProductDefinition {
		public string id;
	}

	public class Product {
		public ProductDefinition definition;
		public bool availableToPurchase;
	}

	public class ProductCollection {
		internal List<Product> all = new List<Product>();
		public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
	}

	public class PurchaseEventArgs {
		public Product purchasedProduct;
	}

	public class StandardPurchasingModule {
		public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
	}

	public class ConfigurationBuilder {
		internal List<string> ids = new List<string>();
		public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }
		public ConfigurationBuilder AddProduct(string id, ProductType type) {
			ids.Add(id);
			return this;
		}
	}

	public static class UnityPurchasing {
		/// <summary>Only a test sets this, to have the next purchases paid.</summary>
		public static bool payForTest;

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
			Store store = new Store { listener = listener };
			foreach (string id in builder.ids)
				store.products.all.Add(new Product { definition = new ProductDefinition { id = id }, availableToPurchase = true });
			// Reports OnInitialized at once, inside Initialize; Unity IAP reports it later, once
			// the store answers.
			listener.OnInitialized(store, store);
		}

		class Store : IStoreController, IExtensionProvider {
			public IStoreListener listener;
			public ProductCollection products { get; } = new ProductCollection();

			public void InitiatePurchase(Product product) {
				Debug.Log("Store: purchase of " + product.definition.id + (payForTest ? " paid" : " unpaid"));
				if (payForTest)
					listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
				else
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}
		}
	}
}
