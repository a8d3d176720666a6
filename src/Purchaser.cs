/*
 * Sells the permanent hearts (upgrade 2, see player.checkForUpgrades) for real money through the
 * store. Instance is the Purchaser of the scene. Only a purchase that the store reports paid sets
 * upgrade 2 and saves the game; a refused one grants nothing.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour, IStoreListener
{
    const string permanentHearts = "permanent_hearts";

    public static Purchaser Instance
    {
        get { return (Purchaser)FindObjectOfType(typeof(Purchaser)); }
    }

    IStoreController store;

    void Start()
    {
        UnityPurchasing.Initialize(this);
    }

    public void OnInitialized(IStoreController controller)
    {
        store = controller;
    }

    public void BuyPermanentHearts()
    {
        store.InitiatePurchase(permanentHearts);
    }

    public void ProcessPurchase(string productId)
    {
        if (productId == permanentHearts)
        {
            savepoint save = (savepoint)FindObjectOfType(typeof(savepoint));
            save.setUpgrade(2, true);
            save.saveTheGame();
        }
    }

    public void OnPurchaseFailed(string productId, PurchaseFailureReason reason)
    {
        Debug.Log("Purchase of " + productId + " failed: " + reason);
    }
}
