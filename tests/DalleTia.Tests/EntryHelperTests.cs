using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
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

		static string[] Sources(DictionaryEntryHelperClass server)
		{
			return XDocument.Parse(server.ExportXml(null, "UD")).Descendants("Singular").Select(e => e.Value).ToArray();
		}

		[Fact]
		public void ImportRaisesEventsInOrderAndTheEntriesOutliveTheServer()
		{
			DictionaryEntryHelperClass server = new DictionaryEntryHelperClass();
			List<string> events = new List<string>();
			server.StartImport += total => events.Add("start " + total);
			server.DictionaryEntryChanged += (d, os, osp, ospos, ospat, osg, ot, otp, otpos, otpat, otg, ns, nsp, nspos, nspat, nsg, nt, ntp, ntpos, ntpat, ntg) =>
				events.Add("changed " + d + " " + os + ">" + ns + "/" + nspos + "/" + nt);
			server.ProgressImport += n => events.Add("progress " + n);
			server.DoneImport += () => events.Add("done");

			Assert.Equal(EHUpdateResult.EH_NoError, server.ImportXml(null, "UD", TwoEntries, EHUpdateMode.EH_Merge));
			Assert.Equal(new[] { "start 2", "changed UD >水/Noun/水", "progress 1", "changed UD >吃/Verb/食べる", "progress 2", "done" }, events);

			Assert.Equal(new[] { "水", "吃" }, Sources(new DictionaryEntryHelperClass()));
		}

		[Fact]
		public void ACancellingHandlerStopsTheImport()
		{
			DictionaryEntryHelperClass server = new DictionaryEntryHelperClass();
			int changes = 0;
			_IDictionaryChangeEvents_DictionaryEntryChangedEventHandler refuseSecond = (d, os, osp, ospos, ospat, osg, ot, otp, otpos, otpat, otg, ns, nsp, nspos, nspat, nsg, nt, ntp, ntpos, ntpat, ntg) =>
			{
				if (++changes == 2)
					throw new ApplicationException("Cancel");
			};
			server.DictionaryEntryChanged += refuseSecond;

			Assert.Equal(EHUpdateResult.EH_Cancel, server.ImportXml(null, "UD", TwoEntries, EHUpdateMode.EH_Merge));
			Assert.Equal(new[] { "水" }, Sources(server));

			server.DictionaryEntryChanged -= refuseSecond;
			Assert.Equal(EHUpdateResult.EH_NoError, server.ImportXml(null, "UD", TwoEntries, EHUpdateMode.EH_Merge));
			Assert.Equal(2, changes);
			Assert.Equal(new[] { "水", "吃" }, Sources(server));
		}

		[Fact]
		public void UpdateEntryAddsReplacesAndDeletesAndRemoveXmlEmpties()
		{
			DictionaryEntryHelperClass server = new DictionaryEntryHelperClass();
			Assert.Equal(EHUpdateResult.EH_NoError, server.ImportXml(null, "UD", TwoEntries, EHUpdateMode.EH_Merge));
			Assert.Equal(EHUpdateResult.EH_NoError, server.UpdateEntry(null, "ChineseS to Japanese", "", "UD",
				"", "", "", "", "", "", "", "", "", "",
				"火", "", "Noun", "", "", "火", "", "", "", ""));
			Assert.Equal(EHUpdateResult.EH_Error, server.UpdateEntry(null, "ChineseS to Japanese", "", "UD",
				"", "", "", "", "", "", "", "", "", "",
				"火", "", "Noun", "", "", "炎", "", "", "", ""));
			Assert.NotEqual("", server.GetErrorString());

			Assert.Equal(EHUpdateResult.EH_NoError, server.UpdateEntry(null, "ChineseS to Japanese", "", "UD",
				"水", "", "Noun", "", "", "水", "", "", "", "",
				"", "", "", "", "", "", "", "", "", ""));
			Assert.Equal(new[] { "吃", "火" }, Sources(server));

			Assert.Equal(EHUpdateResult.EH_NoError, server.RemoveXml(null, "UD", null));
			Assert.Empty(Sources(new DictionaryEntryHelperClass()));
		}
	}
}
