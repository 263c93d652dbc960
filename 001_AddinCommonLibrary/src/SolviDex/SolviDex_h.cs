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
    /// <summary>
    /// Which language pairs GetAllLanguagePairs returns: the current engine's direct pairs,
    /// every direct pair, or every pair including those crossed through a middle language.
    /// </summary>
    public enum ALLOWCROSSENGINE
    {
        LP_CURRENTENGINE = 0,

        REMOVE_CROSS_ENGINES = 1,

        cross_dictionary = 2,
    }

    /// <summary>
    /// The dictionary a lookup uses, stored as 0, 1 and 2 in the registry.
    /// </summary>
    public enum LOOKUPMODETYPE
    {
        LOOKUPMODETYPE_TEXT = 0,

        LOOKUPMODETYPE_MOUSE = 1,

        LOOKUPMODETYPE_NONE = 2,
    }
}
