// Stand-in for the mobile plug-in (Ultimate Mobile): no billing or sign-in service answers here.
using System;

namespace SA.Common.Pattern
{
    public class Singleton<T> where T : new()
    {
        public static readonly T Instance = new();
    }
}

public enum UM_ConnectionState { DISCONNECTED, CONNECTED }

public class UM_GameServiceManager : SA.Common.Pattern.Singleton<UM_GameServiceManager>
{
    public static Action OnPlayerConnected, OnPlayerDisconnected;
    public UM_ConnectionState ConnectionSate;

    public void Connect()
    {
        OnPlayerDisconnected?.Invoke();
    }
}

public class UM_BillingConnectionResult { }

public class UM_InAppPurchaseManager
{
    public static readonly UM_InAppPurchaseManager Client = new();
    public Action<UM_BillingConnectionResult> OnServiceConnected;

    public void Connect()
    {
        OnServiceConnected?.Invoke(new());
    }
}

public static class AndroidNativeUtility
{
    public static void ShowPreloader(string title, string message)
    {
        Console.WriteLine(title + ": " + message);
    }

    public static void HidePreloader() { }
}
