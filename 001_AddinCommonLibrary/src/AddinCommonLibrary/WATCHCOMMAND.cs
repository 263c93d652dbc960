/*
 * Declares an enum with two command values, numbered by declaration order.
 */
namespace AddinCommonLibrary
{
    public enum WATCHCOMMAND
    {
        /// <summary>
        /// Implicitly 0, so an unset WATCHCOMMAND defaults to TRANSLATE.
        /// </summary>
        TRANSLATE,
        /// <summary>
        /// Implicitly 1.
        /// </summary>
        LOOKUP,
    }

}
