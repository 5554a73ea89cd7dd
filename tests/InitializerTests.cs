/*
 * Runs the startup entry point with different arguments against the stubs, and checks which scene
 * loads and which stub handlers stay attached.
 */
using UnityEngine.SceneManagement;
using Xunit;

namespace Zalrotro
{
    public class InitializerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this resets static stub state that would
        /// otherwise carry over between tests.
        /// </summary>
        public InitializerTests()
        {
            UM_GameServiceManager.OnPlayerConnected = UM_GameServiceManager.OnPlayerDisconnected = null;
            UM_InAppPurchaseManager.Client.OnServiceConnected = null;
            UM_GameServiceManager.Instance.ConnectionSate = UM_ConnectionState.DISCONNECTED;
            SceneManager.Loaded = null;
        }

        /// <summary>
        /// An empty string splits into one empty argument, so neither flag is set.
        /// </summary>
        private static void Start(string args)
        {
            typeof(Initializer).Assembly.EntryPoint.Invoke(null, new object[] { args.Split(' ') });
        }

        [Theory]
        [InlineData("")]
        [InlineData("purchases")]
        [InlineData("services")]
        [InlineData("services purchases")]
        public void StartLoadsFirstLevel(string args)
        {
            Start(args);
            Assert.Equal("MainMenu", SceneManager.Loaded);
            Assert.Null(UM_InAppPurchaseManager.Client.OnServiceConnected);
            Assert.Null(UM_GameServiceManager.OnPlayerConnected);
        }

        [Fact]
        public void ConnectedServiceLoadsOnPlayerEventOnce()
        {
            // With services connected, no scene is expected until the player-connected event is
            // raised by hand.
            UM_GameServiceManager.Instance.ConnectionSate = UM_ConnectionState.CONNECTED;
            Start("services purchases");
            Assert.Null(SceneManager.Loaded);
            UM_GameServiceManager.OnPlayerConnected();
            Assert.Equal("MainMenu", SceneManager.Loaded);
            // Both handlers must be detached once the scene has loaded.
            Assert.Null(UM_GameServiceManager.OnPlayerConnected);
            Assert.Null(UM_GameServiceManager.OnPlayerDisconnected);
        }
    }
}
