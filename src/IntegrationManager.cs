/*
 * A shared singleton that holds the services and purchases flags set at startup and passes scene
 * loads on to SceneManager.
 */
using SA.Common.Pattern;
using UnityEngine.SceneManagement;

namespace Zalrotro
{
    public class IntegrationManager : Singleton<IntegrationManager>
    {
        public bool hasServices;
        public bool hasInappPurchases;

        public void LoadScene(string name)
        {
            SceneManager.LoadScene(name);
        }
    }
}
