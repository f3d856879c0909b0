// Stand-in for the store service (UnityEngine.Purchasing). Initializing answers the listener with
// the products that were added, each priced from Catalog, which the host fills. It has no way to
// buy: no payment is ever made.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum InitializationFailureReason { NoProductsAvailable }

    public interface IExtensionProvider { }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; internal set; }
    }

    public class Product
    {
        public string id { get; internal set; }
        public ProductMetadata metadata { get; internal set; }
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) => all.FirstOrDefault(p => p.id == id);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> productIds = new List<string>();
        /// <summary>
        /// The module argument is ignored here, while Unity's builder takes its store settings from
        /// the module it is given.
        /// </summary>
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();
        public ConfigurationBuilder AddProduct(string id, ProductType type) { productIds.Add(id); return this; }
    }

    public static class UnityPurchasing
    {
        /// <summary>The store's localized price of each product id.</summary>
        public static readonly Dictionary<string, string> Catalog = new Dictionary<string, string>();

        /// <summary>
        /// Unity IAP initializes asynchronously and answers later. This stub calls the listener
        /// before it returns, and it passes null to OnInitialized in place of an extension
        /// provider.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var controller = new Controller();
            controller.products.all.AddRange(builder.productIds.Where(Catalog.ContainsKey)
                .Select(id => new Product { id = id, metadata = new ProductMetadata { localizedPriceString = Catalog[id] } }));
            if (controller.products.all.Count == 0)
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
            else
                listener.OnInitialized(controller, null);
        }

        class Controller : IStoreController
        {
            public ProductCollection products { get; } = new ProductCollection();
        }
    }
}
