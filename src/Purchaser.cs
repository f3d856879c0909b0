using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Store access beside the Controller: it initializes the store with the coin store's three packs
/// and reads their localized prices for the coin board.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener
{
	public const string pack20 = "pack20", pack50 = "pack50", pack100 = "pack100";
	// Kept across scenes, so the store is initialized once.
	static IStoreController storeController;
	public string price1, price2, price3;

	void Start () {
		if (storeController == null) {
			ConfigurationBuilder builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
			builder.AddProduct (pack20, ProductType.Consumable);
			builder.AddProduct (pack50, ProductType.Consumable);
			builder.AddProduct (pack100, ProductType.Consumable);
			UnityPurchasing.Initialize (this, builder);
		}
	}

	/// <summary>
	/// Fills price1..price3 with the packs' localized prices; they stay empty until the store has
	/// answered.
	/// </summary>
	public void GetPrices () {
		if (storeController != null) {
			price1 = storeController.products.WithID (pack20).metadata.localizedPriceString;
			price2 = storeController.products.WithID (pack50).metadata.localizedPriceString;
			price3 = storeController.products.WithID (pack100).metadata.localizedPriceString;
		}
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions) {
		storeController = controller;
	}

	public void OnInitializeFailed (InitializationFailureReason error) {
		Debug.Log ("Store initialization failed: " + error);
	}
}
