// Stand-in for the Unity IAP store (UnityEngine.Purchasing), a billing service that is not rebuilt here:
// only what Purchaser calls. It answers unpaid: a purchase fails with PaymentDeclined unless a test's own
// call turns on UnityPurchasing.m_paysForTests.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        NonConsumable
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public enum InitializationFailureReason
    {
    }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        ExistingPurchasePending,
        ProductUnavailable,
        SignatureInvalid,
        UserCancelled,
        PaymentDeclined,
        Unknown
    }

    public class ProductDefinition
    {
        public string id;
        public string storeSpecificId;
    }

    public class Product
    {
        public ProductDefinition definition = new ProductDefinition();
        public bool availableToPurchase = true;
        public bool hasReceipt;

        public Product(string id)
        {
            definition.id = id;
            definition.storeSpecificId = id;
        }
    }

    public class ProductCollection
    {
        internal List<Product> m_all = new List<Product>();

        public Product WithID(string id)
        {
            return m_all.Find(product => product.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension
    {
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal ProductCollection m_products = new ProductCollection();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            // The module argument is ignored here.
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            m_products.m_all.Add(new Product(id));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static bool m_paysForTests = false;     // off: the store answers unpaid; only a test turns it on

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Store store = new Store(listener, builder.m_products);
            // Here OnInitialized is called at once, inside Initialize, and OnInitializeFailed
            // never is; Unity IAP reports later, once the store has answered, and may report
            // failure.
            listener.OnInitialized(store, store);
        }
    }

    class Store : IStoreController, IExtensionProvider, IAppleExtensions
    {
        IStoreListener m_listener;

        public ProductCollection products { get; private set; }

        public Store(IStoreListener listener, ProductCollection products)
        {
            m_listener = listener;
            this.products = products;
        }

        public void InitiatePurchase(Product product)
        {
            // Unlike the real store, which asks the platform's billing and answers later, this one
            // answers within the call: declined unless m_paysForTests is on, otherwise a receipt
            // and ProcessPurchase, whose returned result is ignored.
            if (!UnityPurchasing.m_paysForTests)
            {
                m_listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                return;
            }
            product.hasReceipt = true;
            m_listener.ProcessPurchase(new PurchaseEventArgs(product));
        }

        public T GetExtension<T>() where T : IStoreExtension
        {
            return (T)(object)this;
        }

        // Hands each product that has a receipt to the listener again.
        public void RestoreTransactions(Action<bool> callback)
        {
            foreach (Product product in products.m_all.FindAll(product => product.hasReceipt))
                m_listener.ProcessPurchase(new PurchaseEventArgs(product));
            // The callback always gets true here.
            callback(true);
        }
    }
}
