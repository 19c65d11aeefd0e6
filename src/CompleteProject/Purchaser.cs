/*
 * Sets up Unity Purchasing once per run and sells a product whose purchase turns ads off. Start
 * calls InitializePurchasing only while the static controller is unset; that registers the
 * products and hands off to UnityPurchasing.Initialize, whose reply arrives in OnInitialized or
 * OnInitializeFailed. The Buy methods all go through BuyProductID, which needs both static
 * references set, and the store then answers through ProcessPurchase or OnPurchaseFailed.
 * ProcessPurchase sets the no-ads flag in MyConst and saves it to PlayerPrefs, which is the only
 * lasting effect of a purchase here.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

namespace CompleteProject
{
    // Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
    public class Purchaser : MonoBehaviour, IStoreListener
    {
        /// <summary>
        /// Static, so the connection set by OnInitialized outlives this component and scene
        /// reloads; a later Purchaser's Start finds it set and skips set-up.
        /// </summary>
        private static IStoreController m_StoreController;          // The Unity Purchasing system.
        private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

        //здесь указываем айди продуктов из гуглПлей
        private static string kProductIDConsumable = "no_ads";
        /// <summary>
        /// ProcessPurchase compares the bought product's general id with this value, ordinal and
        /// case-sensitive, to decide whether to grant no-ads.
        /// </summary>
        private static string kProductIDNonConsumable = "no_ads";
        private static string kProductIDSubscription = "no_ads";

        // Apple App Store-specific product identifier for the consumable product.
        private static string kProductNameAppleConsumable = "com.unity3d.test.services.purchasing.consumable";

        // Apple App Store-specific product identifier for the non-consumable product.
        private static string kProductNameAppleNonConsumable = "com.unity3d.test.services.purchasing.nonconsumable";

        // Apple App Store-specific product identifier for the subscription product.
        private static string kProductNameAppleSubscription = "com.unity3d.test.services.purchasing.subscription";

        // Google Play Store-specific product identifier for the consumable product.
        private static string kProductNameGooglePlayConsumable = "no_ads";

        // Google Play Store-specific product identifier for the non-consumable product.
        private static string kProductNameGooglePlayNonConsumable = "no_ads";

        // Google Play Store-specific product identifier for the subscription product.
        private static string kProductNameGooglePlaySubscription = "no_ads";


        /// <summary>
        /// Only the controller is checked here; InitializePurchasing repeats the check through
        /// IsInitialized, which also needs the extension provider.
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

        /// <summary>
        /// Builds the product catalogue and starts the asynchronous set-up; it returns at once, and
        /// the static references stay null until OnInitialized runs, so purchases tried before then
        /// are refused by BuyProductID with a log line.
        /// </summary>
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

            // Add a product to sell / restore by way of its identifier, associating the general identifier
            // with its store-specific identifiers.
            builder.AddProduct(kProductIDConsumable, ProductType.Consumable, new IDs(){
                { kProductNameAppleConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayConsumable, GooglePlay.Name },
            });
            // Continue adding the non-consumable product.
            builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable, new IDs(){
                { kProductNameAppleNonConsumable, AppleAppStore.Name },
                { kProductNameGooglePlayNonConsumable, GooglePlay.Name },
            });
            // And finish adding the subscription product.
            builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs(){
                { kProductNameAppleSubscription, AppleAppStore.Name },
                { kProductNameGooglePlaySubscription, GooglePlay.Name },
            });

            // Kick off the remainder of the set-up with an asynchrous call, passing the configuration 
            // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }

        /// <summary>
        /// Both references are written together in OnInitialized and never cleared, so once this
        /// returns true it stays true for the rest of the run.
        /// </summary>
        private bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }

        /// <summary>
        /// Like the two methods below, this only chooses the general id handed to BuyProductID; all
        /// the real checks happen there.
        /// </summary>
        public void BuyConsumable()
        {
            // Buy the consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDConsumable);
        }

        public void BuyNonConsumable()
        {
            // Buy the non-consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDNonConsumable);
        }

        public void BuySubscription()
        {
            // Buy the subscription product using its the general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDSubscription);
        }

        /// <summary>
        /// Never throws to the caller: a missing or unavailable product, an uninitialized store or
        /// an exception all end in a log line, and success only starts the purchase, whose result
        /// arrives later through the listener methods.
        /// </summary>
        void BuyProductID(string productId)
        {
            // Catches anything thrown by the product lookup or InitiatePurchase, so a button click
            // cannot end in an unhandled exception.
            try
            {
                // If Purchasing has been initialized ...
                if (IsInitialized())
                {
                    // ... look up the Product reference with the general product identifier and the Purchasing 
                    // system's products collection.
                    Product product = m_StoreController.products.WithID(productId);

                    // If the look up found a product for this device's store and that product is ready to be sold ... 
                    if (product != null && product.availableToPurchase)
                    {
                        // Logs the general id from the product definition, not the store-specific
                        // one.
                        Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                        // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                        // asynchronously.
                        m_StoreController.InitiatePurchase(product);
                    }
                    // Otherwise ...
                    else
                    {
                        // ... report the product look-up failure situation  
                        Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                    }
                }
                // Otherwise ...
                else
                {
                    // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
                    // retrying initiailization.
                    Debug.Log("BuyProductID FAIL. Not initialized.");
                }
            }
            // Complete the unexpected exception handling ...
            catch (Exception e)
            {
                // ... by reporting any unexpected exception for later diagnosis.
                Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
            }
        }


        // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
        // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
        public void RestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
                Debug.Log("RestorePurchases FAIL. Not initialized.");
                // Without the extension provider there is no store subsystem to ask for
                // restoration, so nothing further can run.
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
                apple.RestoreTransactions((bool result) => {
                    // result only says whether the restore request finished; restored items
                    // themselves arrive one by one through ProcessPurchase, which grants no-ads
                    // again for a matching id.
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            // Otherwise ...
                else
            {
                    // ... report the fact the Purchasing system is not supported on this device.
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
        }


        /// <summary>
        /// Only logs; the static references stay null, so every later purchase or restore in this
        /// run logs Not initialized until another Purchaser's Start retries set-up.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }


        /// <summary>
        /// Called for new purchases and for restored or unfinished earlier ones. Returning Complete
        /// tells Unity Purchasing the transaction is finished and need not be delivered again at
        /// next launch, which is why the flag is saved to PlayerPrefs before returning.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            // A non-consumable product has been purchased by this user.
            if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable, StringComparison.Ordinal))
            {
                // Sets the in-memory flag at once for the running session.
                MyConst.noAds = true;
                // Persists the flag under key noads as 1 so it survives a restart; only an exact,
                // case-matching id reaches this branch.
                PlayerPrefs.SetInt("noads", 1);
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            }
            // Or ... an unknown product has been purchased by this user.
            else
            {
                // The purchase is still returned as Complete below, so an unrecognized product is
                // finished without granting anything.
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }

            // Return a flag indicating whether this product has completely been received, or if the application needs 
            // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
            // saving purchased products to the cloud, and when that save is delayed. 
            return PurchaseProcessingResult.Complete;
        }

        /// <summary>
        /// Logs the store-specific id rather than the general one; no state changes, so no flag is
        /// set and a later Buy call starts afresh.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }
    }
}
