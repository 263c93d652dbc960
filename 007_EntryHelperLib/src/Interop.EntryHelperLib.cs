/*
 * Declares two delegate types for import event callbacks: one takes a total count, the other a
 * progress count.
 */
namespace EntryHelperLib
{


    /// <summary>
    /// ComVisible(false) hides this delegate from COM clients.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IDictionaryChangeEvents_ProgressImportEventHandler([global::System.Runtime.InteropServices.In] int nImport);

    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IDictionaryChangeEvents_StartImportEventHandler([global::System.Runtime.InteropServices.In] int nTotal);
}
