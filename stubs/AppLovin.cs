// Stand-in for the AppLovin Unity plug-in: only what src/ calls. It prints each call and sends its events, through the engine's frame loop, to the listener's GameObject.
using UnityEngine;

public static class AppLovin
{
    static string sdkKey, listener;

    public static void SetSdkKey(string key)
    {
        sdkKey = key;
        Debug.Log("[AppLovin] SetSdkKey(" + key + ")");
    }

    public static void InitializeSdk() => Debug.Log("[AppLovin] InitializeSdk() with SDK key '" + sdkKey + "'");

    public static void PreloadInterstitial(string zoneId)
    {
        Debug.Log("[AppLovin] PreloadInterstitial()");
        string ev = string.IsNullOrEmpty(sdkKey) ? "LOADINTERFAILED" : "LOADEDINTER";
        Engine.Post(() =>
        {
            Debug.Log("[AppLovin] event " + ev + " -> " + listener);
            GameObject.Find(listener)?.SendMessage("onAppLovinEventReceived", ev);
        });
    }

    public static void SetTestAdsEnabled(string enabled) => Debug.Log("[AppLovin] SetTestAdsEnabled(" + enabled + ")");

    public static void SetUnityAdListener(string gameObjectName)
    {
        listener = gameObjectName;
        Debug.Log("[AppLovin] SetUnityAdListener(" + gameObjectName + ")");
    }
}
