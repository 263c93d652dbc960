namespace DalleTia.TMAEditorInterface
{
    /// <summary>
    /// The commands the suite passes to the editor's SetCommandParam; any other command adds the
    /// sentence pair it carries.
    /// </summary>
    public enum DBMEditorCommandKind
    {
        KIND_LANGPAIR_UPDATE = 1,
        KIND_INIT_REGISTERED = 2,
        KIND_TERM_REGISTERED = 3,
    }
}
