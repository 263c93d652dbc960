/*
 * Checks that the help command of each of four programs hands the viewer a compiled help file.
 * Help starts the form with MONO_HELP_VIEWER set to a shell script that writes its first argument
 * to a file, runs the given help action, waits for that file and returns the path it holds. Its
 * finally block closes the form, clears the variable and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DalleTia.ChinesePinyinSpeaker;
using DalleTia.JxCDictionaryBrowser;
using DalleTia.MultiTMAEditor;
using DictionaryBrowserLightLib;
using Xunit;

namespace DalleTia.Tests
{
	public class HelpTests
	{
		/// <summary>Runs the program's help command; the file that the viewer is handed.</summary>
		static string Help<T>(Action<T> help) where T : Form, new()
		{
			string folder = Path.Combine(Path.GetTempPath(), "help-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string viewer = Path.Combine(folder, "viewer");
			string opened = Path.Combine(folder, "opened");
			File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > " + opened + "\n");
			// The script must be executable before the form can run it, so the test waits for
			// chmod to finish.
			Process.Start("chmod", "+x " + viewer).WaitForExit();
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
			T form = Ui.Start<T>();
			try
			{
				help(form);
				// Ui.Until pumps messages for up to 5000 ms until the script has written a
				// non-empty line.
				Assert.True(Ui.Until(() => File.Exists(opened) && File.ReadAllText(opened).Length > 0, 5000));
				// Trim removes the newline that echo adds.
				return File.ReadAllText(opened).Trim();
			}
			finally
			{
				form.Close();
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
				Directory.Delete(folder, true);
			}
		}

		static void MenuHelp(Form form)
		{
			Ui.Get<ToolStripMenuItem>(form, "miHelp").PerformClick();
		}

		[Fact]
		public void EachProgramsHelpCommandOpensItsCompiledHelpFile()
		{
			string userDictionaries = Path.Combine(Path.GetTempPath(), "help-ud-" + Guid.NewGuid().ToString("N"));
			// The variable gives the programs that use user dictionaries a temporary folder, which
			// is removed afterwards.
			Environment.SetEnvironmentVariable("USER_DICTIONARY_DIR", userDictionaries);
			try
			{
				foreach (string file in new[] {
					Help<ChinesePinyinSpeakerForm>(f => Ui.Click(f, "btHelp")), Help<DictionaryBrowserLightForm>(MenuHelp),
					Help<JxCDBForm>(MenuHelp), Help<MultiDBForm>(MenuHelp) })
				{
					byte[] head = new byte[4];
					using (FileStream stream = File.OpenRead(file))
						stream.Read(head, 0, 4);
					// A compiled help file starts with the four ASCII bytes ITSF.
					Assert.Equal("ITSF", Encoding.ASCII.GetString(head));
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("USER_DICTIONARY_DIR", null);
				if (Directory.Exists(userDictionaries))
					Directory.Delete(userDictionaries, true);
			}
		}
	}
}
