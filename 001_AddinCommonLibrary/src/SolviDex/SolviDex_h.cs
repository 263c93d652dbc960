namespace SolviDex
{
    /// <summary>
    /// TypeIdentifier makes this local type equivalent to the COM type, so numeric values must
    /// match exactly.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier("99caf3d0-e203-4b84-b43e-aa7d5a5b4877", "SolviDex.UILANGUAGETYPE")]
    public enum UILANGUAGETYPE
    {

        UILANGUAGE_LANGUAGE_ONLY = 0,

        UILANGUAGE_LANGUAGE_FROM = 1,

        UILANGUAGE_LANGUAGE_TO = 2,
    }

    [global::System.Runtime.InteropServices.TypeIdentifier("99caf3d0-e203-4b84-b43e-aa7d5a5b4877", "SolviDex.UILANGUAGESHORTCUT")]
    public enum UILANGUAGESHORTCUT
    {

        /// <summary>
        /// Passed as an integer flag, zero meaning no shortcut.
        /// </summary>
        UILANGUAGE_SHORTCUT_FALSE = 0,

        UILANGUAGE_SHORTCUT_TRUE = 1,
    }
}
