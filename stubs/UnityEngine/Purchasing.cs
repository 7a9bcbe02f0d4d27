// Plain stand-in of Unity's purchasing package (UnityEngine.Purchasing), not a store: it declines
// every purchase. Only a test's own call sets approvePurchases, which makes it approve them.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }

    public enum PurchaseFailureReason { PaymentDeclined }

    public enum PurchaseProcessingResult { Complete }

    public class ProductDefinition
    {
        public string id;
    }

    public class Product
    {
        public ProductDefinition definition;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        void InitiatePurchase (string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized (IStoreController controller, IExtensionProvider extensions);
        PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e);
        void OnPurchaseFailed (Product product, PurchaseFailureReason reason);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance () => new StandardPurchasingModule ();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<Product> products = new List<Product> ();

        public static ConfigurationBuilder Instance (StandardPurchasingModule module) => new ConfigurationBuilder ();

        public ConfigurationBuilder AddProduct (string id, ProductType type)
        {
            products.Add (new Product { definition = new ProductDefinition { id = id } });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static bool approvePurchases;

        public static void Initialize (IStoreListener listener, ConfigurationBuilder builder)
        {
            // OnInitialized runs at once, before Initialize returns, and gets null extensions.
            // Unity IAP initializes asynchronously and passes an extension provider.
            listener.OnInitialized (new Store (listener, builder.products), null);
        }

        class Store : IStoreController
        {
            readonly IStoreListener listener;
            readonly List<Product> products;

            public Store (IStoreListener listener, List<Product> products)
            {
                this.listener = listener;
                this.products = products;
            }

            public void InitiatePurchase (string productId)
            {
                var product = products.Find (p => p.definition.id == productId);
                if (approvePurchases) {
                    listener.ProcessPurchase (new PurchaseEventArgs { purchasedProduct = product });
                } else {
                    listener.OnPurchaseFailed (product, PurchaseFailureReason.PaymentDeclined);
                }
            }
        }
    }
}
