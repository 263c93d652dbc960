/*
 * Defines how an applet receives a command, text, language pair and style.
 */
namespace DalleTia.Interfaces
{
	public interface IKoryaAppletInterface
	{
		void SetCommandParam(int lCommand, string strCommand, string strLanguagePair, string strStyleName);
	}
}
