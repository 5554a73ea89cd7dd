/*
 * Sets the IntegrationManager flags from the command-line words, then calls Initializer's
 * non-public Start method by reflection.
 */
using System.Linq;
using System.Reflection;
using Zalrotro;

IntegrationManager.Instance.hasServices = args.Contains("services");
IntegrationManager.Instance.hasInappPurchases = args.Contains("purchases");
typeof(Initializer).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Initializer(), null);
