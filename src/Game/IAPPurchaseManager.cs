/*
 * Runs in-app purchases one at a time on top of UnityIAPInitializer and reports their outcome.
 * Purchase forwards to the lazily created singleton, whose PurchaseIAP checks product
 * availability, records a GamePurchase, and either answers a pending-restore case locally or
 * starts the store purchase with OnPurchaseResult as its completion. OnPurchaseResult updates the
 * player's purchase counter and the recorded duration, hands the result to the stored callback,
 * clears it, and on success raises onPurchaseComplete. The stored callback also serves as the
 * in-progress marker that makes a second PurchaseIAP call return early.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Game
{
    public class IAPPurchaseManager
    {
        public delegate void IAPCallbackDelegate(bool success, string iapId);
        public delegate void OnPurchaseCompleteDelegate(GamePurchase gamePurchase);

        /// <summary>
        /// Raised only for successful results, after the per-call callback, with the GamePurchase
        /// recorded for that purchase.
        /// </summary>
        public static event OnPurchaseCompleteDelegate onPurchaseComplete;

        private IAPCallbackDelegate iapCallback;
        private GamePurchase gamePurchase;

        /// <summary>
        /// Set at the start of each attempt that passes the availability check and kept after it
        /// finishes, so it refers to the most recently started purchase.
        /// </summary>
        public static GamePurchase latestGamePurchase { get; private set; }

        public bool shouldSimulatePurchases;

        private static IAPPurchaseManager instance;
        public static IAPPurchaseManager Instance
        {
            get
            {
                if (instance == null) { instance = new IAPPurchaseManager(); }
                return instance;
            }
        }

        ~IAPPurchaseManager()
        {
            iapCallback = null;
            gamePurchase = null;
        }

        /// <summary>
        /// Returns null, after logging, both when the initializer instance is missing and when it
        /// has no product with that id.
        /// </summary>
        public static Product GetIAPProduct(string iapId)
        {
            if (UnityIAPInitializer.Instance() == null)
            {
                Debug.LogError("UnityIAPInitializer not initialized!");
                return null;
            }

            Product product = UnityIAPInitializer.Instance().GetProduct(iapId);
            if (product == null)
            {
                Debug.LogError("The IAP with ID " + iapId + " is not available");
            }

            return product;
        }

        public static bool IsIAPAvailable(string iapId)
        {
            if (UnityIAPInitializer.Instance() == null)
            {
                Debug.LogError("UnityIAPInitializer not initialized!");
                return false;
            }

            return UnityIAPInitializer.Instance().IsProductAvailable(iapId);
        }

        public static void Purchase(string iapId, string shopEntryPoint, IAPCallbackDelegate callback, bool shouldRestorePending = true)
        {
            Instance.PurchaseIAP(iapId, shopEntryPoint, callback, shouldRestorePending);
        }

        private void PurchaseIAP(string iapId, string shopEntryPoint, IAPCallbackDelegate callback, bool shouldRestorePending)
        {
            // A stored callback means a purchase is still waiting for OnPurchaseResult; this call
            // is dropped without invoking its own callback.
            if (iapCallback != null)
            {
                Debug.LogError("Already handling IAP purchase");
                return;
            }

            if (!IsIAPAvailable(iapId))
            {
                Debug.LogError("IAP " + iapId + " not available.");
                if (callback != null)
                {
                    // Reports failure with an empty id rather than the requested one.
                    callback(false, string.Empty);
                }
                return;
            }

            iapCallback = callback;

            gamePurchase = new GamePurchase();
            gamePurchase.iapId = iapId;
            gamePurchase.shopEntryPoint = shopEntryPoint;
            latestGamePurchase = gamePurchase;

            // With a pending transaction for the same product the store purchase is not started: a
            // restore popup is shown and a failed result with ExistingPurchasePending goes
            // straight into OnPurchaseResult, so the caller's callback gets false and
            // onPurchaseComplete is not raised.
            if (shouldRestorePending && UnityIAPInitializer.Instance().HasPendingProductWithId(iapId) && MOTDPurchaseRestorePopup.CanRestoreIAP(iapId))
            {
                MOTDPopup.SpawnPurchaseRestorePopup();
                Product product = UnityIAPInitializer.Instance().GetProduct(iapId);
                UnityIAPInitializer.PurchaseResult result = new UnityIAPInitializer.PurchaseResult
                {
                    isSuccess = false,
                    product = product,
                    failureReason = PurchaseFailureReason.ExistingPurchasePending,
                    analyticsPurchaseData = null,
                    isManualPurchase = true
                };

                OnPurchaseResult(result);
                return;
            }

            // The store reply arrives later through OnPurchaseResult, which clears iapCallback.
            UnityIAPInitializer.Instance().Purchase(iapId, OnPurchaseResult);
        }

        private void OnPurchaseResult(UnityIAPInitializer.PurchaseResult result)
        {
            // Exceptions from the counter update, the callback or missing result data are recorded
            // and logged here, so the event below is still reached.
            try
            {
                if (result.isSuccess)
                {
                    LocalPlayer.data.privateCounters.Increment(PrivateCounterType.IAPPurchasesMade);

                    if (gamePurchase != null)
                    {
                        gamePurchase.purchaseDuration = result.analyticsPurchaseData.purchaseDuration;
                    }
                    else
                    {
                        Debug.LogError("IAPPurchaseManager gamePurchase is null!");
                    }
                }

                if (iapCallback != null)
                {
                    iapCallback(result.isSuccess, result.product.definition.id);
                    iapCallback = null;
                }
            }
            catch (Exception e)
            {
                Utils.RecordCustomException("IAPPurchaseManager.OnPurchaseResult", e);
                Debug.LogError("IAPPurchaseManager IAP CALLBACK EXCEPTION " + e);
            }

            // Outside the try block, so subscribers hear of a success even if the callback threw.
            if(result.isSuccess && onPurchaseComplete != null)
            {
                onPurchaseComplete(gamePurchase);
            }
        }

        public class GamePurchase
        {
            public string iapId;
            public string shopEntryPoint;
            /// <summary>
            /// Null until a successful result copies the duration from the purchase's analytics
            /// data.
            /// </summary>
            public TimeSpan? purchaseDuration;
        }
    }
}
