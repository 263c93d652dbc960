/*
 * Connects .NET event handlers to a COM object's outgoing dictionary-change events through the COM
 * connection-point mechanism. The constructor stores the source object as a connection-point
 * container. The first handler added looks up the connection point. Each add or remove of any of
 * the four events registers or unregisters its own sink helper, which holds one delegate and the
 * cookie returned by Advise. When the last registered helper is removed, the connection point is
 * released and the state is reset, so a later add looks it up again.
 */
namespace EntryHelperLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IDictionaryChangeEvents_EventProvider : global::EntryHelperLib._IDictionaryChangeEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Source object set once by the constructor; Init queries it each time the connection
        /// point has to be looked up again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Sink helpers currently advised, one per added handler, shared by all four events; null
        /// before the first add and again after the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not connected: add methods test this to decide whether to call Init, and
        /// removal of the last helper sets it back to null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts an empty helper list; callers hold the lock and
        /// call it only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            // Interface identifier of the event interface whose connection point is requested from
            // the container.
            global::System.Guid tempGUID = new global::System.Guid(new global::System.Byte[] {
                129, 225, 222, 246, 168, 57, 241, 69, 172, 20, 172, 21, 117, 77, 3, 190
            });
            // FindConnectionPoint reports failure as an exception through COM interop, so the list
            // below is not created when the lookup fails.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGUID, out this.m_ConnectionPoint);
            // A fresh list replaces any earlier one, so it always starts empty when a new
            // connection point is obtained.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds a handler by advising a new sink helper; adding the same delegate twice creates two
        /// helpers and two cookies, and the handler then runs twice per event.
        /// </summary>
        public void add_DictionaryEntryChanged(global::EntryHelperLib._IDictionaryChangeEvents_DictionaryEntryChangedEventHandler handler)
        {
            // Locking on the provider makes adds and removes of all four events mutually
            // exclusive, so the connection point and list change together.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // Connects lazily on first use, or again after the last helper was removed.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // The helper gets only this event's delegate; its other delegate fields stay null,
                // which lets removal skip it when matching other events.
                global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper helper = new global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper with the COM source and returns the cookie that
                // Unadvise later needs; if it throws, the helper is never added to the list.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DictionaryEntryChangedDelegate = handler;
                // Recorded only after a successful Advise, so every listed helper holds a valid
                // cookie.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first helper whose delegate equals the handler; if nothing matches, or
        /// nothing was ever added, this does nothing.
        /// </summary>
        public void remove_DictionaryEntryChanged(global::EntryHelperLib._IDictionaryChangeEvents_DictionaryEntryChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // Null when no handler has been added yet or after the last one was removed.
                if ((m_aEventSinkHelpers != null))
                {
                    // Count is read before RemoveAt, so it is the size before removal and marks
                    // the last helper. Example: two helpers give 2, so the connection stays open;
                    // one helper gives 1, so everything is released.
                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper helper = ((global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate equality needs the same method and target, so a new
                            // delegate built from the same method and instance also matches.
                            if (((helper.m_DictionaryEntryChangedDelegate != null)
                                        && helper.m_DictionaryEntryChangedDelegate.Equals(handler)))
                            {
                                // The list entry is dropped before Unadvise, so the helper is gone
                                // from the list even if Unadvise throws.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Uses the helper's own cookie, so only this one subscription on
                                // the COM source ends.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Other helpers were still registered, so the connection point is
                                // kept for them.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                // The removed helper was the last one, so the reference to the
                                // connection point is released.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // With both fields null, the next add calls Init again and later
                                // removes return at once.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same add sequence as DictionaryEntryChanged, but the delegate goes in the helper's
        /// StartImport field.
        /// </summary>
        public void add_StartImport(global::EntryHelperLib._IDictionaryChangeEvents_StartImportEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper helper = new global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_StartImportDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only helpers whose StartImport delegate is set; release on the last helper works
        /// as in remove_DictionaryEntryChanged.
        /// </summary>
        public void remove_StartImport(global::EntryHelperLib._IDictionaryChangeEvents_StartImportEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper helper = ((global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_StartImportDelegate != null)
                                        && helper.m_StartImportDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same add sequence, storing the delegate in the helper's ProgressImport field.
        /// </summary>
        public void add_ProgressImport(global::EntryHelperLib._IDictionaryChangeEvents_ProgressImportEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper helper = new global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ProgressImportDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the ProgressImport field; helpers for other events are counted when deciding
        /// whether this was the last one.
        /// </summary>
        public void remove_ProgressImport(global::EntryHelperLib._IDictionaryChangeEvents_ProgressImportEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper helper = ((global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_ProgressImportDelegate != null)
                                        && helper.m_ProgressImportDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same add sequence, storing the delegate in the helper's DoneImport field.
        /// </summary>
        public void add_DoneImport(global::EntryHelperLib._IDictionaryChangeEvents_DoneImportEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper helper = new global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DoneImportDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the DoneImport field; the connection point is released only when the helper
        /// removed was the only one.
        /// </summary>
        public void remove_DoneImport(global::EntryHelperLib._IDictionaryChangeEvents_DoneImportEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper helper = ((global::EntryHelperLib._IDictionaryChangeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_DoneImportDelegate != null)
                                        && helper.m_DoneImportDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; the connection point is not looked up until the first handler
        /// is added.
        /// </summary>
        public _IDictionaryChangeEvents_EventProvider(object container)
        {
            // The cast asks the object for IConnectionPointContainer and throws if the object does
            // not provide that interface.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        /// <summary>
        /// Calls Cleanup on the provider and then turns off finalization.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
            // Suppressing finalization after Cleanup keeps a finalizer from running for this
            // instance later.
            global::System.GC.SuppressFinalize(this);
        }

    }
}
