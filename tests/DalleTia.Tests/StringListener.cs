/*
 * A TraceListener that appends each Write and WriteLine to one buffer, locking on the builder so
 * writes and reads from different threads do not interleave.
 */
using System.Diagnostics;
using System.Text;

namespace DalleTia.Tests
{
	/// <summary>Collects what is written to Trace.</summary>
	class StringListener : TraceListener
	{
		readonly StringBuilder fText = new StringBuilder();
		public string Text { get { lock (fText) return fText.ToString(); } }
		public override void Write(string message) { lock (fText) fText.Append(message); }
		public override void WriteLine(string message) { lock (fText) fText.AppendLine(message); }
	}
}
