/*
 * Stand-in for Unity's in-app purchasing, a billing service that is not here: the store that
 * UnityPurchasing hands to its listener answers every purchase unpaid, always.
 */
namespace UnityEngine.Purchasing
{
    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    // The store reports a paid purchase to ProcessPurchase, and any other to OnPurchaseFailed.
    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller);

        void ProcessPurchase(string productId);

        void OnPurchaseFailed(string productId, PurchaseFailureReason reason);
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener)
        {
            listener.OnInitialized(new UnpaidStore(listener));
        }

        class UnpaidStore : IStoreController
        {
            readonly IStoreListener listener;

            public UnpaidStore(IStoreListener listener)
            {
                this.listener = listener;
            }

            public void InitiatePurchase(string productId)
            {
                listener.OnPurchaseFailed(productId, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
