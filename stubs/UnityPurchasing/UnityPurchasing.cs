// Stand-in for Unity IAP (UnityEngine.Purchasing), written for this project from how the game calls it; not Unity IAP's code.
// No billing service is rebuilt. UnityPurchasing.Initialize succeeds at once: the listener's
// OnInitialized gets a controller holding the products the builder was given. Every purchase the game
// starts fails as unpaid (OnPurchaseFailed with PaymentDeclined); ProcessPurchase is never called,
// except through StandardPurchasingModule.CompletePurchaseForTest, which only tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }
    public enum InitializationFailureReason { NoProductsAvailable }

    /// <summary>The store names that IDs map a product's store-specific id to.</summary>
    public static class GooglePlay { public const string Name = "GooglePlay"; }
    public static class AppleAppStore { public const string Name = "AppleAppStore"; }

    /// <summary>A product's id in each store: { "storeSpecificId", StoreName }.</summary>
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> byStore = new Dictionary<string, string>();
        public void Add(string id, params string[] stores) { foreach (string s in stores) byStore[s] = id; }
        internal string For(string store, string fallback) { return store != null && byStore.TryGetValue(store, out string id) ? id : fallback; }
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return byStore.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ProductDefinition
    {
        public string id { get; private set; }
        public string storeSpecificId { get; private set; }
        public ProductType type { get; private set; }
        public ProductDefinition(string id, string storeSpecificId, ProductType type) { this.id = id; this.storeSpecificId = storeSpecificId; this.type = type; }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        public bool availableToPurchase { get; private set; }
        internal Product(ProductDefinition definition) { this.definition = definition; availableToPurchase = true; }
    }

    public class ProductCollection
    {
        readonly List<Product> list;
        internal ProductCollection(List<Product> list) { this.list = list; }
        /// <summary>The product with this id, or null.</summary>
        public Product WithID(string id) { return list.FirstOrDefault(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    /// <summary>The store-specific extensions; this store has none.</summary>
    public interface IExtensionProvider { }

    /// <summary>The store the game's build talks to: Google Play on Android, the App Store on iOS.</summary>
    public class StandardPurchasingModule
    {
        static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
        public static StandardPurchasingModule Instance() { return instance; }

        internal string StoreName
        {
            get
            {
                return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer
                    ? AppleAppStore.Name : Application.platform == RuntimePlatform.Android ? GooglePlay.Name : null;
            }
        }

        /// <summary>
        /// For tests only, and only tests call it: completes a purchase of the product as if it had been
        /// paid, calling ProcessPurchase on the listener of the latest initialisation that holds it (and
        /// whose listener object still lives). Returns what the listener returned.
        /// </summary>
        public static PurchaseProcessingResult CompletePurchaseForTest(string productId)
        {
            StoreController store = UnityPurchasing.stores.LastOrDefault(s => s.Live && s.products.WithID(productId) != null);
            if (store == null) throw new InvalidOperationException("No initialised store holds the product " + productId);
            return store.listener.ProcessPurchase(new PurchaseEventArgs(store.products.WithID(productId)));
        }
    }

    /// <summary>The products to register: each with its id, type and store-specific ids.</summary>
    public class ConfigurationBuilder
    {
        internal readonly StandardPurchasingModule module;
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();
        ConfigurationBuilder(StandardPurchasingModule module) { this.module = module; }

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(module); }

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            definitions.RemoveAll(d => d.id == id);
            definitions.Add(new ProductDefinition(id, storeIDs == null ? id : storeIDs.For(module.StoreName, id), type));
            return this;
        }
    }

    /// <summary>A store initialised for one listener: the game's purchases through it fail as unpaid.</summary>
    internal sealed class StoreController : IStoreController, IExtensionProvider
    {
        internal readonly IStoreListener listener;
        public ProductCollection products { get; private set; }

        internal StoreController(IStoreListener listener, IEnumerable<ProductDefinition> definitions)
        {
            this.listener = listener;
            products = new ProductCollection(definitions.Select(d => new Product(d)).ToList());
        }

        /// <summary>Whether the listener is still there (a destroyed script no longer hears the store).</summary>
        internal bool Live { get { return !(listener is Object o) || o != null; } }

        public void InitiatePurchase(Product product)
        {
            Product known = product == null ? null : products.WithID(product.definition.id);
            listener.OnPurchaseFailed(product, known == null || !known.availableToPurchase
                ? PurchaseFailureReason.ProductUnavailable : PurchaseFailureReason.PaymentDeclined);
        }
    }

    public static class UnityPurchasing
    {
        internal static readonly List<StoreController> stores = new List<StoreController>();

        /// <summary>Initialises at once: OnInitialized with the builder's products, or OnInitializeFailed if it has none.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (listener == null || builder == null) throw new ArgumentNullException(listener == null ? "listener" : "builder");
            if (builder.definitions.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            var store = new StoreController(listener, builder.definitions);
            stores.RemoveAll(s => !s.Live || s.listener == listener);
            stores.Add(store);
            listener.OnInitialized(store, store);
        }
    }
}
