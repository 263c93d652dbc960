/*
 * Imports two entries through the dictionary entry helper and checks the order of the events it
 * raises, and that a handler removed from DictionaryEntryChanged receives nothing more. Each test
 * points USER_DICTIONARY_DIR at its own temporary folder in the constructor, and Dispose clears
 * the variable and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EntryHelperLib;
using Xunit;

namespace DalleTia.Tests
{
	public class EntryHelperTests : IDisposable
	{
		public const string TwoEntries = @"<DictEntryExportData version=""3.5""><Entries>
<Entry><Source language=""ChineseS""><Pos>Noun</Pos><Inflections><Singular>水</Singular></Inflections></Source><Target language=""Japanese""><Inflections><BaseForm>水</BaseForm></Inflections></Target></Entry>
<Entry><Source language=""ChineseS""><Pos>Verb</Pos><Inflections><Singular>吃</Singular></Inflections></Source><Target language=""Japanese""><Inflections><BaseForm>食べる</BaseForm></Inflections></Target></Entry>
</Entries></DictEntryExportData>";

		readonly string fFolder = Path.Combine(Path.GetTempPath(), "ud-" + Guid.NewGuid().ToString("N"));

		public EntryHelperTests()
		{
			Environment.SetEnvironmentVariable("USER_DICTIONARY_DIR", fFolder);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("USER_DICTIONARY_DIR", null);
			if (Directory.Exists(fFolder))
				Directory.Delete(fFolder, true);
		}

		[Fact]
		public void ImportEventsArriveThroughTheProviderInOrderAndARemovedHandlerGetsNone()
		{
			DictionaryEntryHelperClass server = new DictionaryEntryHelperClass();
			List<string> events = new List<string>();
			server.StartImport += total => events.Add("start " + total);
			// The handler receives the old and new source and target fields. It records only the
			// dictionary, the old source, the new source with its part of speech and the new
			// target. The old source is empty in the expected text because both entries are new.
			_IDictionaryChangeEvents_DictionaryEntryChangedEventHandler changed = (d, os, osp, ospos, ospat, osg, ot, otp, otpos, otpat, otg, ns, nsp, nspos, nspat, nsg, nt, ntp, ntpos, ntpat, ntg) =>
				events.Add("changed " + d + " " + os + ">" + ns + "/" + nspos + "/" + nt);
			server.DictionaryEntryChanged += changed;
			server.ProgressImport += n => events.Add("progress " + n);
			server.DoneImport += () => events.Add("done");

			Assert.Equal(EHUpdateResult.EH_NoError, server.ImportXml(null, "UD", TwoEntries, EHUpdateMode.EH_Merge));
			// Start carries the total of 2. Each entry then gives a change followed by a progress
			// with the running count, for example "progress 1" after 水, and done comes last.
			Assert.Equal(new[] { "start 2", "changed UD >水/Noun/水", "progress 1", "changed UD >吃/Verb/食べる", "progress 2", "done" }, events);

			events.Clear();
			server.DictionaryEntryChanged -= changed;
			// The second import, in overwrite mode with the handler removed, gives only the start,
			// progress and done events.
			Assert.Equal(EHUpdateResult.EH_NoError, server.ImportXml(null, "UD", TwoEntries, EHUpdateMode.EH_OverWrite));
			Assert.Equal(new[] { "start 2", "progress 1", "progress 2", "done" }, events);
		}
	}
}
