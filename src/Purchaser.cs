/*
 * Runs the in-game coin shop on Unity IAP. On Start it shows a no-connection panel when offline,
 * then either begins initializing purchasing with five consumable coin products or, if the static
 * store controller already exists from an earlier shop visit, refreshes the price labels at once.
 * Tapping an item opens a description popup and records the selected product id, and BuyProduct
 * then starts the purchase through the store controller. The store answers asynchronously:
 * ProcessPurchase credits coins by product id, shows the completion popup and closes the
 * description popup, while OnPurchaseFailed only reports and logs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Ids used by BuyNonConsumable and BuySubscription; InitializePurchasing does not register
    /// them.
    /// </summary>
    public static string kProductIDConsumable = "consumable";    
    public static string kProductIDNonConsumable = "nonconsumable";
    public static string kProductIDSubscription = "subscription";

    /// <summary>
    /// Store ids of the five coin packs. Each is registered as Consumable in InitializePurchasing
    /// and matched ordinally in ProcessPurchase, and it must equal the ItemShop.id on exactly one
    /// shop item so that price labels and popup images can be found.
    /// </summary>
    public static string HandfulOfCoinsId = "com.raldelor.tikitaka.handfulofcoins";
    public static string BagOfCoinsId = "com.raldelor.tikitaka.bagofcoins";
    public static string BarrelOfCoinsId = "com.raldelor.tikitaka.barrelofcoins";
    public static string WheelbarrowOfCoinsId = "com.raldelor.tikitaka.wheelbarrowofcoins";
    public static string MountainOfCoinsId = "com.raldelor.tikitaka.mountainofcoins";

    /// <summary>
    /// Static, so a later shop visit reuses the already initialized store. IsInitialized needs both
    /// references to be non-null, and only OnInitialized assigns them.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// Set by FillItemDescriptionPopup, cleared by CloseFillItemDescriptionPopup and read by
    /// BuyProduct.
    /// </summary>
    private string selectedProductId;

	void Start () {
        // Going offline only reveals the NoConnection panel; nothing returns here, so
        // initialization is still attempted.
        if (Application.internetReachability == NetworkReachability.NotReachable) {
            Debug.Log("Error. Check internet connection!");
            GameObject.FindWithTag("Canvas").transform.Find("NoConnection").gameObject.SetActive(true);
	    }

	    // If we haven't set up the Unity Purchasing reference
	    if (!IsInitialized()) {
		    // Begin to configure our connection to Purchasing
		    InitializePurchasing();
	    } else {
            // OnInitialized will not fire again for a store that is already initialized, so the
            // labels are filled here instead.
            UpdateStorePrices(m_StoreController, m_StoreExtensionProvider);
        }
        Analytics.CustomEvent("EnteringShop", new Dictionary<string, object> {
            { "lastUnlockedLevelIndex", GeneralDataRepository.instance.GetLastUnlockedLevelIndex() }
        });
   }

    public void InitializePurchasing() 
    {
        if (IsInitialized())
        {
            return;
        }

        // Initialization is asynchronous: UnityPurchasing.Initialize reports back through
        // OnInitialized or OnInitializeFailed on this object.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        
        builder.AddProduct(HandfulOfCoinsId, ProductType.Consumable);
        builder.AddProduct(BagOfCoinsId, ProductType.Consumable);
        builder.AddProduct(BarrelOfCoinsId, ProductType.Consumable);
        builder.AddProduct(WheelbarrowOfCoinsId, ProductType.Consumable);
        builder.AddProduct(MountainOfCoinsId, ProductType.Consumable);

        UnityPurchasing.Initialize (this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    private void FillItemDescriptionPopup (string productId) {
        // Precondition: the store must be initialized, because m_StoreController is dereferenced
        // directly and a missing product makes .metadata throw.
        ProductMetadata productData = m_StoreController.products.WithID(productId).metadata;
        selectedProductId = productId;
        Transform popup = GetItemDescriptionPopup();
        popup.gameObject.SetActive(true);
        popup.Find("YellowCard/IAPTitleText").GetComponent<Text>().text = ProcessProductTitle(productData.localizedTitle);
        popup.Find("YellowCard/IAPDescriptionTitleText").GetComponent<Text>().text = productData.localizedDescription;
        // The price label is the localized decimal price followed by the ISO code, e.g. "0.99
        // USD".
        popup.Find("YellowCard/PayButton/Amount").GetComponent<Text>().text =
            productData.localizedPrice.ToString() + " " + productData.isoCurrencyCode;
        // Single throws unless exactly one ShopItem-tagged object carries this id, so each product
        // needs exactly one shop entry.
        Sprite itemSprite = GameObject.FindGameObjectsWithTag("ShopItem").Single(i => i.GetComponent<ItemShop>().id == productId)
            .transform.Find("ItemImage").GetComponent<Image>().sprite;
        popup.Find("YellowCard/ItemImage").GetComponent<Image>().sprite = itemSprite;
        Analytics.CustomEvent("shopItemSelected", new Dictionary<string, object> {
            { "productId", productId }
        });
    }

    private string ProcessProductTitle(string localizedTitle) {
        // Cuts the title at the first '(' and also drops the character before it, which is assumed
        // to be a space; "Bag of Coins (Game)" becomes "Bag of Coins". A title with no '(' is
        // returned unchanged, and a '(' at index 0 makes Substring(0, -1) throw
        // ArgumentOutOfRangeException.
        int spaceIndex = localizedTitle.IndexOf('(');
        if (spaceIndex != -1) {
            localizedTitle = localizedTitle.Substring(0, spaceIndex - 1);
        }
        return localizedTitle;
    }

    public void CloseFillItemDescriptionPopup() {
        selectedProductId = null;
        CommonUIAudioManager.instance.PlayBackButtonSound();
        // The popup is hidden by the "PanelOut" animation rather than deactivated;
        // FillItemDescriptionPopup turns it back on with SetActive(true).
        GetItemDescriptionPopup().GetComponent<Animator>().SetTrigger("PanelOut");
    }

    public void ClosePurchaseCompletedPopup() {
        CommonUIAudioManager.instance.PlayBackButtonSound();
        GetPurchaseCompletedPopup().GetComponent<Animator>().SetTrigger("PanelOut");
    }

    public void BuyProduct() {
        // Buys whatever product the description popup last selected.
        BuyProductID(selectedProductId);
    }

    private Transform GetItemDescriptionPopup () {
		return GameObject.FindWithTag("Canvas").transform.Find("ItemDescriptionPopup");
	}

    private Transform GetPurchaseCompletedPopup () {
        return GameObject.FindWithTag("Canvas").transform.Find("PurchaseCompletedPopup");
    }

    private Transform GetBuyItemButton () {
        return GameObject.FindWithTag("Canvas").transform.Find("ShopPanel/ItemsPanel/Content");
    }

    /// <summary>
    /// Writes the processed title and price onto every Button under the items content panel. Each
    /// of those buttons needs an ItemShop whose id is a registered product. The controller and
    /// extensions parameters are ignored and the static field is read instead, which is why
    /// OnInitialized assigns that field before calling this.
    /// </summary>
    public void UpdateStorePrices(IStoreController controller, IExtensionProvider extensions) {
        var buttons = GameObject.FindWithTag("Canvas").transform.Find("ShopPanel/ItemsPanel/Content").GetComponentsInChildren<Button>();
        foreach (Button button in buttons) {
            ProductMetadata productData = m_StoreController.products.WithID(button.GetComponent<ItemShop>().id).metadata;
            button.transform.Find("ItemDescription").GetComponent<Text>().text = ProcessProductTitle(productData.localizedTitle);
            button.transform.Find("ItemPrice").GetComponent<Text>().text =
                productData.localizedPrice.ToString() + " " + productData.isoCurrencyCode;
        }
    }

    /// <summary>
    /// These five handlers only open the description popup; no purchase starts until BuyProduct is
    /// called.
    /// </summary>
    public void BuyHandfulOfCoins() {
        FillItemDescriptionPopup(HandfulOfCoinsId);
    }

    public void BuyBagOfCoins() {
        FillItemDescriptionPopup(BagOfCoinsId);
    }

    public void BuyBarrelOfCoins() {
        FillItemDescriptionPopup(BarrelOfCoinsId);
    }

    public void BuyWheelbarrowOfCoins() {
        FillItemDescriptionPopup(WheelbarrowOfCoinsId);
    }

    public void BuyMountainOfCoins()
    {
        FillItemDescriptionPopup(MountainOfCoinsId);
    }

	public void BuyNonConsumable() {
        BuyProductID(kProductIDNonConsumable);
    }

    public void BuySubscription() {
        BuyProductID(kProductIDSubscription);
    }

    
    /// <summary>
    /// Starts an asynchronous purchase whose result arrives later in ProcessPurchase or
    /// OnPurchaseFailed. If the store is not initialized, or the product is unknown or unavailable,
    /// the failure is only logged.
    /// </summary>
    void BuyProductID(string productId) {
        if (IsInitialized()) {
            UnityEngine.Purchasing.Product product = m_StoreController.products.WithID(productId);

            if (product != null && product.availableToPurchase) {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                
                m_StoreController.InitiatePurchase(product);
            }
            else {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    public void RestorePurchases() {
        if (!IsInitialized()) {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // Restoring works only through IAppleExtensions on iPhone and macOS players. The
        // callback's result only reports whether the restore request itself succeeded; restored
        // transactions are delivered through ProcessPurchase.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer) {
            Debug.Log("RestorePurchases started ...");
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions((result) => {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions){
        // The fields must be set before UpdateStorePrices, which reads m_StoreController rather
        // than its arguments.
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
        UpdateStorePrices(controller, extensions);
    }


    /// <summary>
    /// Only logs. IsInitialized stays false, so the next Start calls InitializePurchasing again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error) {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Credits coins for an exact id match: handful 10000, bag 35000, barrel 80000, wheelbarrow
    /// 150000, mountain 1000000. An unmatched id adds nothing but still runs the shared steps
    /// below. Returning Complete tells the store the purchase is finished, so it is not delivered
    /// again.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
        if (String.Equals(args.purchasedProduct.definition.id, HandfulOfCoinsId, StringComparison.Ordinal))
        {
            GeneralDataRepository.instance.coins += 10000;
            GameObject.FindWithTag("Canvas").transform.Find("PurchaseCompletedPopup").gameObject.SetActive(true);
            CommonUIAudioManager.instance.PlayBuyCoinsSound();
        } 
        else if (String.Equals(args.purchasedProduct.definition.id, BagOfCoinsId, StringComparison.Ordinal))
        {
            GeneralDataRepository.instance.coins += 35000;
            GameObject.FindWithTag("Canvas").transform.Find("PurchaseCompletedPopup").gameObject.SetActive(true);
            CommonUIAudioManager.instance.PlayBuyCoinsSound();
        }        
        else if (String.Equals(args.purchasedProduct.definition.id, BarrelOfCoinsId, StringComparison.Ordinal))
        {
            GeneralDataRepository.instance.coins += 80000;
            GameObject.FindWithTag("Canvas").transform.Find("PurchaseCompletedPopup").gameObject.SetActive(true);
            CommonUIAudioManager.instance.PlayBuyCoinsSound();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, WheelbarrowOfCoinsId, StringComparison.Ordinal))
        {
            GeneralDataRepository.instance.coins += 150000;
            GameObject.FindWithTag("Canvas").transform.Find("PurchaseCompletedPopup").gameObject.SetActive(true);
            CommonUIAudioManager.instance.PlayBuyCoinsSound();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, MountainOfCoinsId, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            GeneralDataRepository.instance.coins += 1000000;
            GameObject.FindWithTag("Canvas").transform.Find("PurchaseCompletedPopup").gameObject.SetActive(true);
            CommonUIAudioManager.instance.PlayBuyCoinsSound();
        }
        CoinsAndStarsPanel.instance.UpdatePanel();
        // This closes the description popup for every purchase; it also clears selectedProductId
        // and plays the back-button sound.
        CloseFillItemDescriptionPopup();
        Analytics.CustomEvent("purchaseCompleted", new Dictionary<string, object> {
            { "productId", args.purchasedProduct.definition.storeSpecificId }
        });
        return PurchaseProcessingResult.Complete;
    }

    public void OnNoConnectionCloseButtonPressed()
    {
        // Closing the no-connection panel leaves the shop for the WorldMap scene.
        LoadingManager.instance.LoadLevel("WorldMap");
    }

    /// <summary>
    /// The description popup stays open and selectedProductId is kept, so BuyProduct can be called
    /// again for the same item.
    /// </summary>
    public void OnPurchaseFailed(UnityEngine.Purchasing.Product product, PurchaseFailureReason failureReason) {
        Analytics.CustomEvent("purchaseFailed", new Dictionary<string, object> {
            { "productId", product.definition.storeSpecificId },
            { "reason", failureReason.ToString() }
        });
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
