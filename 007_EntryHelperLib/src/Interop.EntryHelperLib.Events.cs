/*
 * Declares the user-dictionary server's outgoing event interface and the .NET pieces that receive
 * it. The server calls the _IDictionaryChangeEvents methods on an advised sink, and each
 * _IDictionaryChangeEvents_SinkHelper passes the call to whichever of its delegates is set, so one
 * sink can carry one handler and ignore the rest. The event provider keeps the connection point
 * and the list of sink helpers. When the provider is finalized it unadvises each helper by its
 * cookie, releases the connection point and drops both fields, and after that the server can no
 * longer reach the handlers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The user-dictionary server's stand-in (stubs/EntryHelperLib) is the connection-point container
// that creates the event provider for its events.
[assembly: InternalsVisibleTo("EntryHelperLibServer")]

namespace EntryHelperLib
{
    /// <summary>
    /// How ImportXml treats an entry whose source word is already in the dictionary.
    /// </summary>
    public enum EHUpdateMode
    {
        EH_OverWrite = 0,
        EH_Merge = 1,
    }

    public enum EHUpdateResult
    {
        EH_NoError = 0,
        EH_Cancel = 1,
        EH_Error = 2,
    }

    /// <summary>
    /// Receives one entry change: the dictionary name, then the old and new source and target,
    /// each as word, plural, part of speech, pattern and gender.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDictionaryChangeEvents_DictionaryEntryChangedEventHandler(
        string dictName,
        string strOldSource, string strOldSourcePlural, string strOldSourcePOS, string strOldSourcePattern, string strOldSourceGender,
        string strOldTarget, string strOldTargetPlural, string strOldTargetPOS, string strOldTargetPattern, string strOldTargetGender,
        string strNewSource, string strNewSourcePlural, string strNewSourcePOS, string strNewSourcePattern, string strNewSourceGender,
        string strNewTarget, string strNewTargetPlural, string strNewTargetPOS, string strNewTargetPattern, string strNewTargetGender);

    /// <summary>
    /// Matches DoneImport, which carries no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDictionaryChangeEvents_DoneImportEventHandler();

    /// <summary>
    /// The server's outgoing event interface, which a sink advised on its connection point
    /// implements.
    /// </summary>
    [Guid("F6DEE181-39A8-45F1-AC14-AC15754D03BE")]
    public interface _IDictionaryChangeEvents
    {
        /// <summary>
        /// The sink helper forwards all 21 strings in this order: the dictionary name, then old
        /// source, old target, new source and new target, each as five fields.
        /// </summary>
        void DictionaryEntryChanged(
            string dictName,
            string strOldSource, string strOldSourcePlural, string strOldSourcePOS, string strOldSourcePattern, string strOldSourceGender,
            string strOldTarget, string strOldTargetPlural, string strOldTargetPOS, string strOldTargetPattern, string strOldTargetGender,
            string strNewSource, string strNewSourcePlural, string strNewSourcePOS, string strNewSourcePattern, string strNewSourceGender,
            string strNewTarget, string strNewTargetPlural, string strNewTargetPOS, string strNewTargetPattern, string strNewTargetGender);

        /// <summary>
        /// Declared as a dual COM interface, the method order here sets the slot order the server
        /// calls through, so reordering or inserting methods breaks calls from the server.
        /// </summary>
        void StartImport(int nTotal);

        void ProgressImport(int nImport);

        void DoneImport();
    }

    /// <summary>
    /// The events of _IDictionaryChangeEvents as .NET handlers, added and removed through the
    /// event provider.
    /// </summary>
    [ComVisible(false)]
    public interface _IDictionaryChangeEvents_Event
    {
        /// <summary>
        /// Each add_ has a matching remove_ that takes the same delegate type, so a handler added
        /// for one event can be removed for that event only.
        /// </summary>
        void add_DictionaryEntryChanged(_IDictionaryChangeEvents_DictionaryEntryChangedEventHandler handler);
        void remove_DictionaryEntryChanged(_IDictionaryChangeEvents_DictionaryEntryChangedEventHandler handler);
        void add_StartImport(_IDictionaryChangeEvents_StartImportEventHandler handler);
        void remove_StartImport(_IDictionaryChangeEvents_StartImportEventHandler handler);
        void add_ProgressImport(_IDictionaryChangeEvents_ProgressImportEventHandler handler);
        void remove_ProgressImport(_IDictionaryChangeEvents_ProgressImportEventHandler handler);
        void add_DoneImport(_IDictionaryChangeEvents_DoneImportEventHandler handler);
        void remove_DoneImport(_IDictionaryChangeEvents_DoneImportEventHandler handler);
    }

    /// <summary>
    /// The sink advised for one handler: it passes each event on to the delegate it holds, if
    /// any.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _IDictionaryChangeEvents_SinkHelper : _IDictionaryChangeEvents
    {
        /// <summary>
        /// The cookie the connection point returned when this sink was advised; Cleanup passes it
        /// back to Unadvise.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Delegates left null make the sink drop that event.
        /// </summary>
        public _IDictionaryChangeEvents_DictionaryEntryChangedEventHandler m_DictionaryEntryChangedDelegate;
        public _IDictionaryChangeEvents_StartImportEventHandler m_StartImportDelegate;
        public _IDictionaryChangeEvents_ProgressImportEventHandler m_ProgressImportDelegate;
        public _IDictionaryChangeEvents_DoneImportEventHandler m_DoneImportDelegate;

        public void DictionaryEntryChanged(
            string dictName,
            string strOldSource, string strOldSourcePlural, string strOldSourcePOS, string strOldSourcePattern, string strOldSourceGender,
            string strOldTarget, string strOldTargetPlural, string strOldTargetPOS, string strOldTargetPattern, string strOldTargetGender,
            string strNewSource, string strNewSourcePlural, string strNewSourcePOS, string strNewSourcePattern, string strNewSourceGender,
            string strNewTarget, string strNewTargetPlural, string strNewTargetPOS, string strNewTargetPattern, string strNewTargetGender)
        {
            // A sink made for one handler leaves the other delegates null, so this check drops the
            // events it does not carry instead of throwing NullReferenceException.
            if (m_DictionaryEntryChangedDelegate != null)
            {
                m_DictionaryEntryChangedDelegate(dictName,
                    strOldSource, strOldSourcePlural, strOldSourcePOS, strOldSourcePattern, strOldSourceGender,
                    strOldTarget, strOldTargetPlural, strOldTargetPOS, strOldTargetPattern, strOldTargetGender,
                    strNewSource, strNewSourcePlural, strNewSourcePOS, strNewSourcePattern, strNewSourceGender,
                    strNewTarget, strNewTargetPlural, strNewTargetPOS, strNewTargetPattern, strNewTargetGender);
            }
        }

        public void StartImport(int nTotal)
        {
            if (m_StartImportDelegate != null)
                m_StartImportDelegate(nTotal);
        }

        public void ProgressImport(int nImport)
        {
            if (m_ProgressImportDelegate != null)
                m_ProgressImportDelegate(nImport);
        }

        public void DoneImport()
        {
            if (m_DoneImportDelegate != null)
                m_DoneImportDelegate();
        }
    }

    internal sealed partial class _IDictionaryChangeEvents_EventProvider
    {
        /// <summary>
        /// Runs on the finalizer thread when the provider is collected, so sinks still advised then
        /// are unadvised there.
        /// </summary>
        ~_IDictionaryChangeEvents_EventProvider()
        {
            Cleanup();
        }

        /// <summary>
        /// Unadvises every sink and lets go of the connection point.
        /// </summary>
        private void Cleanup()
        {
            // Taking the provider's own lock keeps the unadvise loop from overlapping any other
            // code that locks this object.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Because the fields are set to null below, a second Cleanup finds
                // m_ConnectionPoint null and does nothing.
                if (m_ConnectionPoint != null)
                {
                    foreach (_IDictionaryChangeEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // ReleaseComObject throws ArgumentException for an object that is not a
                    // runtime callable wrapper, so a managed connection point is only dropped.
                    if (Marshal.IsComObject(m_ConnectionPoint))
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    // Clearing both fields lets the helpers and their delegates be collected and
                    // makes Cleanup run its body once.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                // Releasing the lock in finally keeps it from staying held when Unadvise or
                // ReleaseComObject throws.
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
