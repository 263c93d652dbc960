// Stand-in for the translation engine's type library (SolviDex): the canonical types that the
// embedded copies in 001's SolviDex_h.cs (marked TypeIdentifier) stand for, with the same values.
using System.Runtime.InteropServices;

[assembly: ImportedFromTypeLib("SolviDex")]
[assembly: Guid("99caf3d0-e203-4b84-b43e-aa7d5a5b4877")]

namespace SolviDex
{
	public enum UILANGUAGETYPE
	{
		UILANGUAGE_LANGUAGE_ONLY = 0,
		UILANGUAGE_LANGUAGE_FROM = 1,
		UILANGUAGE_LANGUAGE_TO = 2,
	}

	public enum UILANGUAGESHORTCUT
	{
		UILANGUAGE_SHORTCUT_FALSE = 0,
		UILANGUAGE_SHORTCUT_TRUE = 1,
	}
}
