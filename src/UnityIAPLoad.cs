/*
 * Sets up in-app purchase of the token packs and credits the tokens of each completed purchase.
 * Start initializes the store only while the static controller is null, and OnInitialized fills
 * it. Until then BuyProductID logs a failure and returns. ProcessPurchase looks up the product id
 * in coinProducts, adds that many tokens to SetUpGame.UData and saves. It returns Complete whether
 * or not the id was known.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System.Collections.Generic;

/// <summary>
/// The game's loader for Unity IAP: sets up the store once with the token products and adds the
/// tokens of a completed purchase.
/// </summary>
public class UnityIAPLoad : MonoBehaviour, IStoreListener {

	/// <summary>
	/// Static, so one controller serves every UnityIAPLoad created with each buy panel; null until
	/// initialization succeeds.
	/// </summary>
	static IStoreController storeController;

	// Each token product id with the tokens it gives.
	public static Dictionary<string, int> coinProducts = new Dictionary<string, int> {
		{ "quizy_token_100", 100 },
		{ "quizy_token_300", 300 },
		{ "quizy_token_1000", 1000 }
	};

	void Start () {
		if (storeController == null) {
			InitializePurchasing ();
		}
	}

	public void InitializePurchasing(){
		ConfigurationBuilder builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
		foreach (string idProduct in coinProducts.Keys) {
			builder.AddProduct (idProduct, ProductType.Consumable);
		}
		UnityPurchasing.Initialize (this, builder);
	}

	public void BuyProductID(string productId){
		if (storeController == null) {
			Debug.Log ("BuyProductID FAIL. Store not initialized.");
			return;
		}
		// A purchase goes ahead only if the store knows the id and reports it available.
		Product product = storeController.products.WithID (productId);
		if (product != null && product.availableToPurchase) {
			Debug.Log ("Purchasing product: " + productId);
			storeController.InitiatePurchase (product);
		} else {
			Debug.Log ("BuyProductID FAIL. Product " + productId + " is not found or not available for purchase.");
		}
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions){
		storeController = controller;
	}

	public void OnInitializeFailed(InitializationFailureReason error){
		Debug.Log ("OnInitializeFailed: " + error);
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args){
		string idProduct = args.purchasedProduct.definition.id;
		int coins;
		// For example, quizy_token_300 adds 300 tokens and saves; an id missing from the table
		// adds nothing.
		if (coinProducts.TryGetValue (idProduct, out coins)) {
			SetUpGame.UData.coin += coins;
			SaveLoadData.SaveData ();
			Debug.Log ("ProcessPurchase PASS. " + idProduct + " gives " + coins + " tokens.");
		} else {
			Debug.Log ("ProcessPurchase FAIL. Unrecognized product: " + idProduct);
		}
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason){
		Debug.Log ("OnPurchaseFailed: " + product.definition.id + ", " + failureReason);
	}
}
