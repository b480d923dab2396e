// Stand-in for the app store's in-app purchase, which took the click on a recharge button, charged
// the player and on success called the purchase-complete handler. It takes no payment: a purchase
// answers unpaid and calls nothing back, unless a test's own call has set paid.
using UnityEngine.Events;

public static class Store
{
    /// <summary>Set only by a test.</summary>
    public static bool paid;

    public static void Buy(string item, UnityAction purchaseComplete)
    {
        if (!paid)
        {
            UnityEngine.Debug.Log($"[store] the purchase of {item} was not paid");
            return;
        }
        purchaseComplete();
    }
}
