// Stand-in for the in-app billing plugin (Plugin.InAppBilling), for running on net10.0: the store answers unpaid,
// with no purchases, and a purchase does not complete (PurchaseAsync gives null). Only a test's own call to
// CrossInAppBilling.SetOwnedForTests makes products owned (then they are listed and buying them completes).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public enum ItemType
    {
        InAppPurchase
    }

    public enum PurchaseState
    {
        Purchased
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
        public string TransactionIdentifier { get; set; }
        public PurchaseState State { get; set; }
    }

    public static class CrossInAppBilling
    {
        internal static readonly HashSet<string> Owned = new HashSet<string>();

        public static InAppBillingImplementation Current { get; } = new InAppBillingImplementation();

        // for tests only: the store answers that these products are owned; no ids makes it unpaid again
        public static void SetOwnedForTests(params string[] productIds)
        {
            lock (Owned)
            {
                Owned.Clear();
                Owned.UnionWith(productIds);
            }
        }
    }

    public class InAppBillingImplementation
    {
        public Task<bool> ConnectAsync() => Task.FromResult(true);

        public Task DisconnectAsync() => Task.CompletedTask;

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
        {
            lock (CrossInAppBilling.Owned)
                return Task.FromResult<IEnumerable<InAppBillingPurchase>>(CrossInAppBilling.Owned.Select(Purchase).ToList());
        }

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType)
        {
            lock (CrossInAppBilling.Owned)
                return Task.FromResult(CrossInAppBilling.Owned.Contains(productId) ? Purchase(productId) : null);
        }

        // acknowledges purchases; here a transaction id is its product id
        public Task<IEnumerable<(string Id, bool Success)>> FinalizePurchaseAsync(params string[] transactionIdentifier)
        {
            lock (CrossInAppBilling.Owned)
                return Task.FromResult<IEnumerable<(string, bool)>>(transactionIdentifier.Select(id => (id, CrossInAppBilling.Owned.Contains(id))).ToList());
        }

        static InAppBillingPurchase Purchase(string productId) =>
            new InAppBillingPurchase { ProductId = productId, TransactionIdentifier = productId, State = PurchaseState.Purchased };
    }
}
