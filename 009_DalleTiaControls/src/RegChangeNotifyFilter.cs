using System;

namespace DalleTia.Controls
{
    /// <summary>
    /// Specifies types of change to watch for.
    /// </summary>
    public enum RegChangeNotifyFilter
    {
        /// <summary>
        /// Add or Delete Subkey
        /// </summary>
        Key = 1,
        /// <summary>
        /// Change Attributes
        /// </summary>
        Attribute = 2,
        /// <summary>
        /// Change Value
        /// </summary>
        Value = 4,
        /// <summary>
        /// Change Security Descriptor
        /// </summary>
        Security = 8,
    }
}
