using UnityEngine;
using UnityEngine.Purchasing;      // IOS/Android

public class Purchaser
    : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Both references are static, so they outlive any one Purchaser. A Purchaser created later
    /// skips initialisation and reuses them. IsInitialized requires both to be set.
    /// </summary>
    private static IStoreController m_StoreController;          // Reference to the Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // Reference to store-specific Purchasing subsystems.
    public Game m_game;

    // Product identifiers for all products capable of being purchased
    public static string kProductIDNonConsumable = "com.lorrito.polywarp.coindoubler";

    /// <summary>
    /// OnPurchaseFailed indexes this array with (int)PurchaseFailureReason, so the entries must
    /// stay in that enum's declared order. A reason beyond the last entry would throw
    /// IndexOutOfRangeException. ProcessPurchase uses entry 2 for unrecognised products.
    /// </summary>
    public static string[] m_failureMessages =
    {
        "PURCHASING UNAVAILABLE.",
        "EXISTING PURCHASE PENDING.",
        "PRODUCT UNAVAILABLE.",
        "SIGNATURE INVALID.",
        "PURCHASE CANCELLED.",
        "PAYMENT DECLINED.",
        "UNKNOWN ERROR."
    };

    /// <summary>
    /// Checks only the controller. InitializePurchasing checks both references again before
    /// building a configuration.
    /// </summary>
    void Start()
    {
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
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable);

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }


    /// <summary>
    /// OnInitialized assigns both references together, so before it runs, and after
    /// OnInitializeFailed, this is false.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public bool IsProductIDAvailableForPurchase(string productId)
    {
        // Returns false if not initialized.
        if (IsInitialized())
        {
            // WithID yields null for an id not added to the builder. Both null and unavailable
            // report false.
            Product product = m_StoreController.products.WithID(productId);
            return product != null && product.availableToPurchase;
        }
        else
            return false;
    }

            
    /// <summary>
    /// On the failure paths below, only a debug log is written and m_game is not notified. Callers
    /// that need feedback should check IsProductIDAvailableForPurchase first.
    /// </summary>
    public void BuyProductID(string productId)
    {
        // Buy the product, initiating the purchase flow:
        // The result is expected asychronously in either:
        //    1. ProcessPurchase()
        //    2. OnPurchaseFailed()
        // Notes:
        //    Non-consumables can be restored by calling RestorePurchases()
        // Consider checking if IsProductIDAvailableForPurchase() is true before calling this method.
        if (IsInitialized())
        {
            // Lookup the product.
            Product product = m_StoreController.products.WithID(productId);

            // If the product can be purchased.
            if (product != null && product.availableToPurchase)
            {
                if (Debug.isDebugBuild)
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));

                // Asynchronously purchase the product.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                // Specifics of failure don't match our purchase flow design.
                // Can't log the name of the product, though, since it wasn't found.
                if (Debug.isDebugBuild)
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            // ... report the product look-up failure situation.
            if (Debug.isDebugBuild)
                Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    /// <summary>
    /// Restore purchases may be used to provide additional product functionality by way of
    /// non-consumable purchases.
    /// </summary>
    public void RestorePurchases()
    {
        // Does nothing if not initialized.
        if (!IsInitialized())
        {
            if (Debug.isDebugBuild)
                Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // Purchase restore flow is platform specific. Apple only!
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
        {
            // Set before the restore starts and cleared only inside the callback, whether the
            // result is true or false.
            m_game.m_restoringPurchases = true;

            if (Debug.isDebugBuild)
                Debug.Log("RestorePurchases started ...");

            // Get extension from generic interface
            IAppleExtensions apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();

            // Fetch the current set of apple purchases that can be restored
            apple.RestoreTransactions((bool result) =>
            {
                if (Debug.isDebugBuild)
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                m_game.m_restoringPurchases = false;    // purchases restored - OK to save game progress again
            });
	    }
	    else
	    {
            // Other platforms leave m_restoringPurchases unchanged.
            if (Debug.isDebugBuild)
	            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
	    }
	}

    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        if (Debug.isDebugBuild)
            Debug.Log("OnInitialized: PASS");

        // Store references at the start of the IAP scene
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    /// <summary>
    /// Only logged, so the store stays uninitialised. A later Start finds the controller null and
    /// tries again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        if (Debug.isDebugBuild)
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    public bool HasReceiptForProductId(string productId)
    {
        if (!IsInitialized())
        {
            if (Debug.isDebugBuild)
                Debug.Log("HasReceiptForProductId FAIL. Not initialized.");
            return false;
        }

        Product product = m_StoreController.products.WithID(productId);
        if (product != null && product.hasReceipt)
            return true;
        else
            return false;
    }

    // ProcessPurchase: purchase is processed on a successful purchase or when a previous purchase is being restored
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Ordinal comparison, so the id must match exactly, including case.
        if (string.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable, System.StringComparison.Ordinal))
        {
            if (Debug.isDebugBuild)
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            m_game.OnBuyCoinDoublerSucceeded();
        }
        else
        {
            if (Debug.isDebugBuild)
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            // Still returns Complete below, so an unrecognised product is acknowledged rather than
            // delivered again.
            m_game.OnBuyCoinDoublerFailed(m_failureMessages[2]);
        }

        // Return a flag indicating that this product has completely been received; the application
        // does not need to be reminded of this purchase at next app launch.
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Signal the failure to the player.
        if (Debug.isDebugBuild)
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, failureReason));

        // For example, PaymentDeclined maps to "PAYMENT DECLINED." by its position.
        m_game.OnBuyCoinDoublerFailed(m_failureMessages[(int)failureReason]);
    }
}
