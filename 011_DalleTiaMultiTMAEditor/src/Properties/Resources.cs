/*
 * Serves localized strings by key through one shared ResourceManager; each getter looks its key up
 * again for the current UI culture.
 */
namespace DalleTia.MultiTMAEditor.Properties
{
    /// <summary>
    /// The strings of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resources' name, or every getter throws
        /// MissingManifestResourceException.
        /// </summary>
        private static readonly global::System.Resources.ResourceManager resourceMan =
            new global::System.Resources.ResourceManager("DalleTia.MultiTMAEditor.Properties.Resources", typeof(Resources).Assembly);

        internal static string StrRes_AppName
        {
            get { return resourceMan.GetString("StrRes_AppName"); }
        }

        /// <summary>{0} is the number of selected entries.</summary>
        internal static string StrRes_QueryDeleteMessage
        {
            get { return resourceMan.GetString("StrRes_QueryDeleteMessage"); }
        }

        internal static string StrRes_UpdateErrorMessage
        {
            get { return resourceMan.GetString("StrRes_UpdateErrorMessage"); }
        }
    }
}
