/*
 * Reads the resource strings by name through one shared ResourceManager; each property read looks
 * the string up again for the current UI culture.
 */
namespace DictionaryBrowserLightLib.Properties
{
	/// <summary>
	/// The strings of Resources.resx.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// The base name has to match the embedded resource's name; if no resource set matches,
		/// every getter below throws MissingManifestResourceException.
		/// </summary>
		private static readonly global::System.Resources.ResourceManager resourceMan =
			new global::System.Resources.ResourceManager("DictionaryBrowserLightLib.Properties.Resources", typeof(Resources).Assembly);

		internal static string kStringiPodNotReady
		{
			get { return resourceMan.GetString("kStringiPodNotReady"); }
		}

		internal static string kStringiPodTransferred
		{
			get { return resourceMan.GetString("kStringiPodTransferred"); }
		}

		internal static string kStringTextNotFound
		{
			get { return resourceMan.GetString("kStringTextNotFound"); }
		}
	}
}
