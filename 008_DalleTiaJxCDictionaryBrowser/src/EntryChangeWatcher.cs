/*
 * Relays dictionary-entry change and import notices from a DictionaryEntryHelperClass as standard
 * .NET events. EntryChangeWatcher hooks its private handlers onto the helper's events through two
 * independent Start/Stop pairs, each guarded by a flag. Each handler wraps the raw arguments in an
 * EventArgs subclass and raises the matching event, but only when something has subscribed to it.
 * For entry changes, a subscriber can set Cancel, and the handler then throws an
 * ApplicationException back into whatever raised the helper's notice.
 */
using System;
using EntryHelperLib;

namespace DalleTia.JxCDictionaryBrowser
{
	/// <summary>
	/// Holds the dictionary name and twenty strings describing a change: the old and new source and
	/// target, each with its plural, POS, pattern and gender. Cancel is the only member that can be
	/// written, and the watcher reads it after all subscribers have run.
	/// </summary>
	public class EntryChangeEventArgs : EventArgs
	{
		private string fDictName;
		private string fOldSource, fOldSourcePlural, fOldSourcePOS, fOldSourcePattern, fOldSourceGender;
		private string fOldTarget, fOldTargetPlural, fOldTargetPOS, fOldTargetPattern, fOldTargetGender;
		private string fNewSource, fNewSourcePlural, fNewSourcePOS, fNewSourcePattern, fNewSourceGender;
		private string fNewTarget, fNewTargetPlural, fNewTargetPOS, fNewTargetPattern, fNewTargetGender;
		private bool fCancel;
		
		/// <summary>
		/// Stores each argument unchanged in its field, with no checks, so nulls pass through. The
		/// order of the 21 parameters must match the call in the watcher's change handler, or
		/// values land in the wrong properties without any error.
		/// </summary>
		public EntryChangeEventArgs (
			string strDictName,
			string strOldSource, string strOldSourcePlural, string strOldSourcePOS, string strOldSourcePattern, string strOldSourceGender,
			string strOldTarget, string strOldTargetPlural, string strOldTargetPOS, string strOldTargetPattern, string strOldTargetGender,
			string strNewSource, string strNewSourcePlural, string strNewSourcePOS, string strNewSourcePattern, string strNewSourceGender,
			string strNewTarget, string strNewTargetPlural, string strNewTargetPOS, string strNewTargetPattern, string strNewTargetGender
		)
		{
			fDictName = strDictName;
			fOldSource = strOldSource;
			fOldSourcePlural = strOldSourcePlural;
			fOldSourcePOS = strOldSourcePOS;
			fOldSourcePattern = strOldSourcePattern;
			fOldSourceGender = strOldSourceGender;
			fOldTarget = strOldTarget;
			fOldTargetPlural = strOldTargetPlural;
			fOldTargetPOS = strOldTargetPOS;
			fOldTargetPattern = strOldTargetPattern;
			fOldTargetGender = strOldTargetGender;
			fNewSource = strNewSource;
			fNewSourcePlural = strNewSourcePlural;
			fNewSourcePOS = strNewSourcePOS;
			fNewSourcePattern = strNewSourcePattern;
			fNewSourceGender = strNewSourceGender;
			fNewTarget = strNewTarget;
			fNewTargetPlural = strNewTargetPlural;
			fNewTargetPOS = strNewTargetPOS;
			fNewTargetPattern = strNewTargetPattern;
			fNewTargetGender = strNewTargetGender;
		}
		
		public string DictName { get { return fDictName; } }
		public string OldSource { get { return fOldSource; } }
		public string OldSourcePlural { get { return fOldSourcePlural; } }
		public string OldSourcePOS { get { return fOldSourcePOS; } }
		public string OldSourcePattern { get { return fOldSourcePattern; } }
		public string OldSourceGender { get { return fOldSourceGender; } }
		public string OldTarget { get { return fOldTarget; } }
		public string OldTargetPlural { get { return fOldTargetPlural; } }
		public string OldTargetPOS { get { return fOldTargetPOS; } }
		public string OldTargetPattern { get { return fOldTargetPattern; } }
		public string OldTargetGender { get { return fOldTargetGender; } }
		public string NewSource { get { return fNewSource; } }
		public string NewSourcePlural { get { return fNewSourcePlural; } }
		public string NewSourcePOS { get { return fNewSourcePOS; } }
		public string NewSourcePattern { get { return fNewSourcePattern; } }
		public string NewSourceGender { get { return fNewSourceGender; } }
		public string NewTarget { get { return fNewTarget; } }
		public string NewTargetPlural { get { return fNewTargetPlural; } }
		public string NewTargetPOS { get { return fNewTargetPOS; } }
		public string NewTargetPattern { get { return fNewTargetPattern; } }
		public string NewTargetGender { get { return fNewTargetGender; } }
		/// <summary>
		/// All subscribers share one instance, so a later handler can clear a Cancel set by an
		/// earlier one. Only the value left after the last handler counts.
		/// </summary>
		public bool Cancel { get { return fCancel; } set { fCancel = value; } }
	}
	
	/// <summary>
	/// Carries the total passed to the helper's start-of-import notice, unchanged.
	/// </summary>
	public class StartImportEventArgs : EventArgs
	{
		private int fTotal;
		
		public StartImportEventArgs (int nTotal)
		{
			fTotal = nTotal;
		}
		
		public int Total { get { return fTotal; } }
	}
	
	/// <summary>
	/// Carries the number passed with each progress notice, unchanged.
	/// </summary>
	public class ProgressImportEventArgs : EventArgs
	{
		private int fImport;
		
		public ProgressImportEventArgs (int nImport)
		{
			fImport = nImport;
		}
		
		public int Import { get { return fImport; } }
	}
	
	/// <summary>
	/// Wraps one helper for its whole lifetime. Change watching and import watching are attached
	/// and detached separately.
	/// </summary>
	public class EntryChangeWatcher
	{
		public event EventHandler<EntryChangeEventArgs> EntryChangeEvent;
		public event EventHandler<StartImportEventArgs> StartImportEvent;
		public event EventHandler<ProgressImportEventArgs> ProgressImportEvent;
		public event EventHandler<EventArgs> DoneImportEvent;

		private DictionaryEntryHelperClass fEntryHelper;
		/// <summary>
		/// These flags make Start and Stop safe to repeat. Without them, calling StartWatching
		/// twice would attach the handler twice, and each change would raise EntryChangeEvent
		/// twice. Stop called before Start does nothing.
		/// </summary>
		private bool fWatching = false;
		private bool fImporting = false;
		
		public EntryChangeWatcher(DictionaryEntryHelperClass entryHelper)
		{
			fEntryHelper = entryHelper;
		}
		
		/// <summary>
		/// Attaches to the server's change notices, once; engine and udName name the dictionary
		/// being watched, and the server reports the changes of the dictionaries it updates.
		/// </summary>
		public void StartWatching(object engine, string udName)
		{
			if (!fWatching)
			{
				fEntryHelper.DictionaryEntryChanged += fEntryHelper_DictionaryEntryChanged;
				fWatching = true;
			}
		}

		/// <summary>
		/// After this runs, helper changes raise no EntryChangeEvent until StartWatching is called
		/// again.
		/// </summary>
		public void StopWatching()
		{
			if (fWatching)
			{
				fEntryHelper.DictionaryEntryChanged -= fEntryHelper_DictionaryEntryChanged;
				fWatching = false;
			}
		}

		/// <summary>
		/// Attaches to the server's import notices (start, progress, done), once.
		/// </summary>
		public void StartImporting()
		{
			if (!fImporting)
			{
				fEntryHelper.StartImport += fEntryHelper_StartImport;
				fEntryHelper.ProgressImport += fEntryHelper_ProgressImport;
				fEntryHelper.DoneImport += fEntryHelper_DoneImport;
				fImporting = true;
			}
		}

		/// <summary>
		/// Detaches all three import handlers together, mirroring StartImporting.
		/// </summary>
		public void StopImporting()
		{
			if (fImporting)
			{
				fEntryHelper.StartImport -= fEntryHelper_StartImport;
				fEntryHelper.ProgressImport -= fEntryHelper_ProgressImport;
				fEntryHelper.DoneImport -= fEntryHelper_DoneImport;
				fImporting = false;
			}
		}

		private void fEntryHelper_DictionaryEntryChanged (
			string dictName,
			string strOldSource, string strOldSourcePlural, string strOldSourcePOS, string strOldSourcePattern, string strOldSourceGender,
			string strOldTarget, string strOldTargetPlural, string strOldTargetPOS, string strOldTargetPattern, string strOldTargetGender,
			string strNewSource, string strNewSourcePlural, string strNewSourcePOS, string strNewSourcePattern, string strNewSourceGender,
			string strNewTarget, string strNewTargetPlural, string strNewTargetPOS, string strNewTargetPattern, string strNewTargetGender)
		{
			// With no subscribers, no args object is built and the change is never cancelled.
			if (this.EntryChangeEvent != null)
			{
				EntryChangeEventArgs e = new EntryChangeEventArgs(
					dictName, 
					strOldSource, strOldSourcePlural, strOldSourcePOS, strOldSourcePattern, strOldSourceGender,
					strOldTarget, strOldTargetPlural, strOldTargetPOS, strOldTargetPattern, strOldTargetGender,
					strNewSource, strNewSourcePlural, strNewSourcePOS, strNewSourcePattern, strNewSourceGender,
					strNewTarget, strNewTargetPlural, strNewTargetPOS, strNewTargetPattern, strNewTargetGender);
				this.EntryChangeEvent(this, e);
				// A cancel is reported by throwing, not by a return value, so the exception leaves
				// this handler and reaches the code that raised DictionaryEntryChanged. Its
				// message is "Cancel".
				if (e.Cancel)
				{
					throw new ApplicationException("Cancel");
				} 
			}
		}
		
		/// <summary>
		/// Raises StartImportEvent only if something has subscribed; otherwise the notice is
		/// dropped.
		/// </summary>
		private void fEntryHelper_StartImport(int nTotal)
		{
			if (this.StartImportEvent != null)
			{
				this.StartImportEvent(this, new StartImportEventArgs(nTotal));
			}
		}

		/// <summary>
		/// Called once for each progress notice from the helper; each call builds a fresh args
		/// object.
		/// </summary>
		private void fEntryHelper_ProgressImport(int nImport)
		{
			if (this.ProgressImportEvent != null)
			{
				this.ProgressImportEvent(this, new ProgressImportEventArgs(nImport));
			}
		}

		/// <summary>
		/// The done notice carries no data, so subscribers get a plain EventArgs.
		/// </summary>
		private void fEntryHelper_DoneImport()
		{
			if (this.DoneImportEvent != null)
			{
				this.DoneImportEvent(this, new EventArgs());
			}
		}
	}
}
