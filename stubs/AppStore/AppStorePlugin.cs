// Stand-in for the App Store purchase plugin (the StoreKit bridge behind IOSIAP): records each request and answers, as the
// native plugin does by UnitySendMessage(callbackObject, "PayCallBack", json), that nothing was paid; it knows no products.
using System.Collections.Generic;
using UnityEngine;

public static class AppStorePlugin
{
    /// <summary>Every request made, in order, e.g. "BuyProduct(com.game.full)".</summary>
    public static readonly List<string> Requests = new List<string>();

    static string callbackObject;

    public static void InitIAPManager(string gameObjectName)
    {
        callbackObject = gameObjectName;
        Requests.Add("InitIAPManager(" + gameObjectName + ")");
    }

    public static bool IsProductAvailable()
    {
        Requests.Add("IsProductAvailable()");
        return true;
    }

    public static void BuyProduct(string productId)
    {
        Requests.Add("BuyProduct(" + productId + ")");
        Answer(productId, "failed");
    }

    public static void RestoreProduct(string productId)
    {
        Requests.Add("RestoreProduct(" + productId + ")");
        Answer(productId, "not_purchased");
    }

    static void Answer(string productId, string state)
    {
        GameObject target = callbackObject == null ? null : GameObject.Find(callbackObject);
        if (target != null)
            target.SendMessage("PayCallBack", "{\"productId\":\"" + productId + "\",\"state\":\"" + state + "\"}", SendMessageOptions.DontRequireReceiver);
    }
}
