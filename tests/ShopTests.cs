/*
 * Tests the eight upgrade shops, the combined real-money offer and the in-app purchase path. Each
 * listener type from shops is created by reflection, given its coin text and buy buttons by field
 * name, and started with one frame. The tests then call buyUpgrade or buyWithRealMoney and check
 * coins, upgrade flags, buttons and upgrades.txt.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    /// <summary>
    /// Set by open for the test body; buyMoney is set only when a money button exists.
    /// </summary>
    MonoBehaviour shop;
    GameObject buy, buyMoney;

    // Each shop's listener, its upgrade and the coins and stars that the upgrade needs.
    public static TheoryData<Type, int, int, int> shops = new TheoryData<Type, int, int, int>
    {
        { typeof(shopListener), 1, 500, 0 },
        { typeof(shop2Listener), 2, 12500, 100 },
        { typeof(shop3Listener), 3, 1250, 50 },
        { typeof(shop4Listener), 4, 43750, 120 },
        { typeof(shop5Listener), 5, 1250, 50 },
        { typeof(shop6Listener), 6, 43750, 125 },
        { typeof(shop7Listener), 7, 2000, 125 },
        { typeof(shop8Listener), 8, 80000, 250 },
    };

    // A shop scene: the listener with its coins text and buy buttons, started by the first frame.
    void open(Type listener, bool moneyButton)
    {
        // AddComponent is made generic at runtime because the listener type arrives as theory
        // data.
        shop = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(listener).Invoke(new GameObject("shop"), null);
        set(shop, "coinText", add<Text>());
        set(shop, "btn_buy", buy = new GameObject("buy"));
        if (moneyButton) set(shop, "btn_buyMoney", buyMoney = new GameObject("buyMoney"));
        frames(1);
    }

    [Theory]
    [MemberData(nameof(shops))]
    public void buyUpgradeSpendsTheCoinsMarksTheUpgradeAndSaves(Type listener, int upgrade, int coins, int stars)
    {
        // Even upgrades also carry a real-money button.
        bool moneyButton = upgrade % 2 == 0;
        // Holding the price plus 7 leaves exactly 7, which the coin text must show after buying;
        // before buying it shows the full amount.
        save.setPlayerCoins(coins + 7);
        save.setPlayerRubys(stars);
        open(listener, moneyButton);
        Assert.Equal(((coins + 7).ToString(), true), (((Text)field(shop, "coinText")).text, buy.activeSelf));
        Assert.True(!moneyButton || buyMoney.activeSelf);

        call(shop, "buyUpgrade");
        Assert.Equal((7, true, "7"), (save.getPlayerCoins(), save.getUpgrade(upgrade), ((Text)field(shop, "coinText")).text));
        // upgrades.txt has one line per upgrade in order, upgrade n on line n.
        Assert.Equal("True", saved("upgrades.txt").Split('\n')[upgrade - 1].Trim());
        Assert.False(buy.activeSelf);
        Assert.True(!moneyButton || !buyMoney.activeSelf);
    }

    // Each case on a fresh save: the offer hides when owned, when its pair is owned (the coin-only
    // shops), or when coins or stars are one short; the real-money button hides only when owned.
    [Theory]
    [MemberData(nameof(shops))]
    public void buyButtonHidesWhenOwnedOrShort(Type listener, int upgrade, int coins, int stars)
    {
        bool moneyButton = upgrade % 2 == 0;
        foreach (string hiddenBy in new[] { "owned", "pair", "coins", "stars" })
        {
            // Each case starts from a reloaded shop scene and a zeroed save.
            SceneManager.LoadScene("shop");
            save.setAllDataToZero();
            save.setPlayerCoins(hiddenBy == "coins" ? coins - 1 : coins);
            save.setPlayerRubys(hiddenBy == "stars" ? stars - 1 : stars);
            // The owned case sets the upgrade itself and the pair case sets the next one; the
            // coins and stars cases set the next one to false, so only the missing currency can
            // hide the offer.
            save.setUpgrade(hiddenBy == "owned" ? upgrade : upgrade + 1, hiddenBy == "owned" || hiddenBy == "pair");
            open(listener, moneyButton);
            // For shop 2, owning upgrade 3 leaves buy shown; for shop 1, owning upgrade 2 hides
            // it, as for every odd shop.
            Assert.Equal(moneyButton && hiddenBy == "pair", buy.activeSelf);
            Assert.True(!moneyButton || buyMoney.activeSelf == (hiddenBy != "owned"));
        }
    }

    [Fact]
    public void ultimateOfferHidesOnlyWhenAllFourAreOwned()
    {
        // Upgrades 2, 4 and 6 alone leave the offer up; a new listener after owning 8 hides it.
        shopUltimaListener ultima = add<shopUltimaListener>();
        ultima.btn_buyMoney = new GameObject("buyMoney");
        foreach (int upgrade in new[] { 2, 4, 6 }) save.setUpgrade(upgrade, true);
        frames(1);
        Assert.True(ultima.btn_buyMoney.activeSelf);

        SceneManager.LoadScene("shop");
        save.setUpgrade(8, true);
        ultima = add<shopUltimaListener>();
        ultima.btn_buyMoney = new GameObject("buyMoney");
        frames(1);
        Assert.False(ultima.btn_buyMoney.activeSelf);
    }

    [Fact]
    public void realMoneyPurchaseIsRefusedByTheStoreAndGrantsNothing()
    {
        // With only the game's Purchaser, a real-money buy grants nothing and the button stays.
        add<Purchaser>();
        open(typeof(shop2Listener), true);
        ((shop2Listener)shop).buyWithRealMoney();
        Assert.False(save.getUpgrade(2));
        Assert.True(buyMoney.activeSelf);
    }

    // A store that answers paid: written here alone, for the one path the game's store never takes.
    class PaidStore : IStoreController
    {
        public IStoreListener listener;

        public void InitiatePurchase(string productId)
        {
            // Answers at once through the listener, so the purchase completes inside
            // buyWithRealMoney.
            listener.ProcessPurchase(productId);
        }
    }

    [Fact]
    public void paidPurchaseSetsUpgrade2AndSaves()
    {
        Purchaser purchaser = add<Purchaser>();
        open(typeof(shop2Listener), true);
        purchaser.OnInitialized(new PaidStore { listener = purchaser });
        ((shop2Listener)shop).buyWithRealMoney();
        Assert.True(save.getUpgrade(2));
        Assert.Equal("True", saved("upgrades.txt").Split('\n')[1].Trim());
    }
}
