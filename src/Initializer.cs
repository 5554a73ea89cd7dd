/*
 * Connects the enabled integrations in order, then hides the Android preloader and loads the scene
 * named in YourFirstGameLevelName. In-app purchases connect first when enabled; their completion,
 * or a direct call when they are off, moves on to game services. A player connect or disconnect
 * event ends the flow and removes both handlers.
 */
using SA.Common.Pattern;
using UnityEngine;

namespace Zalrotro
{
    public class Initializer : MonoBehaviour
    {
        public string YourFirstGameLevelName = "MainMenu";

        private void Start()
        {
            goToMainMenu();
        }

        private void goToMainMenu()
        {
            if (IntegrationManager.Instance.hasServices)
            {
                // Handlers are attached before any Connect call, so a connection started later in
                // OnConnectFinished is seen.
                UM_GameServiceManager.OnPlayerConnected += OnPlayerConnected;
                UM_GameServiceManager.OnPlayerDisconnected += OnPlayerDisconnected;
            }

            if (IntegrationManager.Instance.hasInappPurchases)
            {
                UM_InAppPurchaseManager.Client.OnServiceConnected += OnConnectFinished;
                UM_InAppPurchaseManager.Client.Connect();
            }
            else
            {
                // The result argument is never read, so null runs the same continuation without
                // billing.
                OnConnectFinished(null);
            }
        }

        private void HidePreloader()
        {
            AndroidNativeUtility.HidePreloader();
            IntegrationManager.Instance.LoadScene(YourFirstGameLevelName);
        }

        private void OnPlayerConnected()
        {
            AndroidNativeUtility.ShowPreloader("Loading", "Please wait...");
            HidePreloader();
            // Either event ends the flow, so both handlers are removed to keep a later connection
            // change from loading the scene again.
            UM_GameServiceManager.OnPlayerConnected -= OnPlayerConnected;
            UM_GameServiceManager.OnPlayerDisconnected -= OnPlayerDisconnected;
        }

        private void OnPlayerDisconnected()
        {
            AndroidNativeUtility.ShowPreloader("Loading", "Please wait...");
            HidePreloader();
            UM_GameServiceManager.OnPlayerConnected -= OnPlayerConnected;
            UM_GameServiceManager.OnPlayerDisconnected -= OnPlayerDisconnected;
        }

        private void OnConnectFinished(UM_BillingConnectionResult result)
        {
            if (IntegrationManager.Instance.hasServices)
            {
                // Connect is requested only when not already connected.
                if (Singleton<UM_GameServiceManager>.Instance.ConnectionSate != UM_ConnectionState.CONNECTED)
                {
                    Singleton<UM_GameServiceManager>.Instance.Connect();
                }
            }
            else
            {
                HidePreloader();
            }
            // When the handler was never added, because of the direct null call, this removal
            // changes nothing.
            UM_InAppPurchaseManager.Client.OnServiceConnected -= OnConnectFinished;
        }
    }
}
