/*
 * Checks Purchaser against the IAP stub, which declines every purchase unless
 * UnityPurchasing.m_paysForTests is on. xUnit builds a class instance per test, but the
 * constructor creates the Game object and sends Start only once, so later tests reuse s_game and
 * s_purchaser. A test that changes a shared static puts it back in finally, and each test loads
 * the language it expects.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// Purchaser keeps the store in statics, as Unity keeps it across scenes: the tests share one.
public class PurchaserTests
{
    static Game s_game;
    static Purchaser s_purchaser;

    public PurchaserTests()
    {
        if (s_purchaser != null)
            return;
        GameObject go = new GameObject("Game");
        s_game = (Game) go.AddComponent(typeof(Game));
        s_purchaser = (Purchaser) go.AddComponent(typeof(Purchaser));
        s_purchaser.m_game = s_game;
        go.SendMessage("Start");
    }

    [Fact]
    public void OnlyTheCoinDoublerIsForSale()
    {
        Assert.True(s_purchaser.IsProductIDAvailableForPurchase(Purchaser.kProductIDNonConsumable));
        Assert.False(s_purchaser.IsProductIDAvailableForPurchase("unknown"));
    }

    [Fact]
    public void PurchaseUnpaidThenPaidThenRestored()
    {
        string id = Purchaser.kProductIDNonConsumable;
        // Loading null leaves the English keys in use, so the message equals the failure key
        // itself.
        TextManager.LoadLanguage(null);
        s_purchaser.BuyProductID(id);
        Assert.Equal("PAYMENT DECLINED.", s_game.m_purchaseFailedMessage);
        TextManager.LoadLanguage("fr");
        s_purchaser.BuyProductID(id);
        Assert.Equal("PAIEMENT REFUSÉ.", s_game.m_purchaseFailedMessage);
        // Both declined attempts leave no receipt and no coin doubler.
        Assert.False(s_purchaser.HasReceiptForProductId(id));
        Assert.False(s_game.m_hasCoinDoubler);

        // The flag is static and read by every purchase, so finally turns it off even if the
        // purchase throws.
        UnityPurchasing.m_paysForTests = true;
        try
        {
            s_purchaser.BuyProductID(id);
        }
        finally
        {
            UnityPurchasing.m_paysForTests = false;
        }
        Assert.True(s_game.m_hasCoinDoubler);
        Assert.True(s_purchaser.HasReceiptForProductId(id));

        // this machine's platform restores nothing
        s_game.m_hasCoinDoubler = false;
        s_purchaser.RestorePurchases();
        Assert.False(s_game.m_hasCoinDoubler);

        RuntimePlatform platform = Application.platform;
        // As an iPhone the test expects the coin doubler back, from the receipt the paid purchase
        // left; the real platform is restored in finally.
        Application.platform = RuntimePlatform.IPhonePlayer;
        try
        {
            s_purchaser.RestorePurchases();
        }
        finally
        {
            Application.platform = platform;
        }
        Assert.True(s_game.m_hasCoinDoubler);
        // The restoring flag must be back to false once the restore is over.
        Assert.False(s_game.m_restoringPurchases);
    }

    [Fact]
    public void AnotherProductReachesTheGameAsProductUnavailable()
    {
        TextManager.LoadLanguage(null);
        // A product other than the coin doubler is expected to reach the game as the failure
        // message at index 2.
        s_purchaser.ProcessPurchase(new PurchaseEventArgs(new Product("another")));
        Assert.Equal(Purchaser.m_failureMessages[2], s_game.m_purchaseFailedMessage);
    }
}
