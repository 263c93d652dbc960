namespace DalleTia.Controls
{
	using System.Threading;
	using SHDocVw;

	public partial class WebTranslatorHelper
	{
		/// <summary>
		/// How long NavigateAndWaitTilDone waits for the document to complete.
		/// </summary>
		const int kNavigateTimeout = 30000;

		/// <summary>
		/// Navigates the browser to the address and waits until it reports the document complete;
		/// false when it does not within kNavigateTimeout.
		/// </summary>
		bool NavigateAndWaitTilDone(InternetExplorer iExplorer, string url)
		{
			DWebBrowserEvents2_DocumentCompleteEventHandler handler = new DWebBrowserEvents2_DocumentCompleteEventHandler(iExplorer_DocumentComplete);
			fAutoEvent.Reset();
			iExplorer.DocumentComplete += handler;
			try
			{
				object dummy = new object();
				iExplorer.Navigate(url, ref dummy, ref dummy, ref dummy, ref dummy);
				return fAutoEvent.WaitOne(kNavigateTimeout);
			}
			finally
			{
				iExplorer.DocumentComplete -= handler;
			}
		}
	}
}
