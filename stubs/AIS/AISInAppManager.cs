// Stand-in for the studio's in-app store service, which can't be had here. The store never completes
// a purchase (nothing is paid), so nothing is owned; only a test's own call to MarkOwnedForTest owns
// a product.
using System.Collections.Generic;
using UnityEngine;

namespace AIS
{
    public class AISInAppManager
    {
        public static readonly AISInAppManager Instance = new AISInAppManager();

        public delegate void OnPurchasedSuccessfully(string productId);

        public OnPurchasedSuccessfully onProductPurchasedSuccessfully;

        readonly HashSet<string> owned = new HashSet<string>();

        public bool IsBought(string id)
        {
            return owned.Contains(id);
        }

        public void PurchaseProduct(string id, int quantity)
        {
            Debug.Log("Store: the purchase of " + id + " was not completed (the store stand-in takes no payment)");
        }

        /// <summary>Hands each owned product to onProductPurchasedSuccessfully.</summary>
        public void RestorePurchases()
        {
            Debug.Log("Store: restoring " + owned.Count + " owned product(s)");
            foreach (string id in new List<string>(owned))
                if (onProductPurchasedSuccessfully != null)
                    onProductPurchasedSuccessfully(id);
        }

        /// <summary>For tests only: marks a product as owned.</summary>
        public void MarkOwnedForTest(string id)
        {
            owned.Add(id);
        }

        /// <summary>For tests only: owns nothing and forgets the purchase callback.</summary>
        public void ResetForTest()
        {
            owned.Clear();
            onProductPurchasedSuccessfully = null;
        }
    }
}
