/*
 * Sells through Unity Purchasing from one persistent instance, kept the same way as the ads
 * manager. Start registers the remove-ads product as non-consumable and each cash pack as
 * consumable, then starts initialization with this object as listener. OnInitialized stores the
 * controller, and until then BuyProductID only logs a warning. ProcessPurchase grants what was
 * bought: remove-ads sets the Ads_Removed pref and hides the banners, while a cash pack adds its
 * amount to UserEarnedCash.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Persistent singleton that sells the remove-ads product and the three cash packs through the store.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener {

	public static IAPManager IAPManager_instance;

	private IStoreController storeController;

	[SerializeField] private string removeAdsProductID = "remove_ads";
	[SerializeField] private string[] cashPackProductIDs = { "cash_pack_1", "cash_pack_2", "cash_pack_3" };
	[SerializeField] private int[] cashPackAmounts = { 5000, 10000, 20000 };

	public static IAPManager Instance {
		get {
			if (IAPManager_instance == null) {
				IAPManager_instance = FindObjectOfType<IAPManager> ();

				DontDestroyOnLoad (IAPManager_instance.gameObject);
			}

			return IAPManager_instance;
		}
	}

	void Awake() {
		if (IAPManager_instance == null) {
			IAPManager_instance = this;

			DontDestroyOnLoad (gameObject);
		} else if (this != IAPManager_instance) {
			Destroy (gameObject);
		}
	}

	void Start () {
		if (storeController == null) {
			ConfigurationBuilder builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
			builder.AddProduct (removeAdsProductID, ProductType.NonConsumable);
			foreach (string id in cashPackProductIDs) {
				builder.AddProduct (id, ProductType.Consumable);
			}
			UnityPurchasing.Initialize (this, builder);
		}
	}

	public void PurchaseRemoveADS() {
		BuyProductID (removeAdsProductID);
	}

	/// <summary>
	/// Pack 1, 2 or 3.
	/// </summary>
	public void PurchaseCashPack(int pack) {
		// Pack 1 to 3 maps to index 0 to 2; any other number falls outside the array and throws.
		BuyProductID (cashPackProductIDs [pack - 1]);
	}

	void BuyProductID (string productID) {
		if (storeController == null) {
			Debug.LogWarning ("Purchase of " + productID + " failed: the store is not initialized.");
			return;
		}
		storeController.InitiatePurchase (productID);
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions) {
		storeController = controller;
	}

	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e) {
		string id = e.purchasedProduct.definition.id;
		if (id == removeAdsProductID) {
			// UIManager shows no banner once this is "Yes".
			PlayerPrefs.SetString ("Ads_Removed", "Yes");
			GoogleMobileAdsManager.Instance.HideBanner ();
		} else {
			// The id's position in one array picks the amount in the other. For example,
			// cash_pack_2 is at index 1, so a balance of 3000 becomes 13000.
			int pack = System.Array.IndexOf (cashPackProductIDs, id);
			PlayerPrefs.SetInt ("UserEarnedCash", PlayerPrefs.GetInt ("UserEarnedCash") + cashPackAmounts [pack]);
		}
		// Complete marks the purchase as done, so the store does not deliver it again.
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed (Product product, PurchaseFailureReason reason) {
		Debug.LogWarning ("Purchase of " + product.definition.id + " failed: " + reason);
	}
}
