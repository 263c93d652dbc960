/*
 * Entry point: turns on visual styles and runs the main form on an STA thread, which Windows Forms
 * needs.
 */
using System;
using System.Windows.Forms;

namespace DalleTia.ChinesePinyinSpeaker
{
	internal static class Program
	{
		// アプリケーションのメイン エントリ ポイントです。
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new ChinesePinyinSpeakerForm());
		}
	}
}
