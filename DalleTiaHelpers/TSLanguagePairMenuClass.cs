using System;
using System.Windows.Forms;
using DalleTia.StringUtils;
using SolviDex;

namespace DalleTia.TSLanguagePairMenu
{
	/// <summary>
	/// Builds a tool strip drop-down menu of the engine's language pairs and keeps the current
	/// one checked.
	/// </summary>
	public class TSLanguagePairMenuClass
	{
		private readonly XlateHelperClass fHelper;
		private readonly bool fShortcutNames;
		private ToolStripDropDownButton fButton;
		private Array fPairs;

		public TSLanguagePairMenuClass(XlateHelperClass helper)
			: this(helper, ALLOWCROSSENGINE.REMOVE_CROSS_ENGINES)
		{
		}

		public TSLanguagePairMenuClass(XlateHelperClass helper, ALLOWCROSSENGINE allowCross)
			: this(helper, allowCross, false)
		{
		}

		/// <param name="shortcutNames">true shows the pairs' short display names.</param>
		public TSLanguagePairMenuClass(XlateHelperClass helper, ALLOWCROSSENGINE allowCross, bool shortcutNames)
		{
			fHelper = helper;
			fShortcutNames = shortcutNames;
			fPairs = (Array)helper.GetAllLanguagePairs(allowCross);
		}

		/// <summary>
		/// The pairs the menu offers, as the engine gave them; a caller may set a filtered list
		/// before SetupPairMenu.
		/// </summary>
		public Array Pairs
		{
			get { return fPairs; }
			set { fPairs = value; }
		}

		/// <summary>
		/// Checks the given pair's item, and shows its display name as the button's tool tip.
		/// </summary>
		public string CurrentLanguagePair
		{
			set
			{
				if (fButton == null)
					return;
				foreach (ToolStripItem item in fButton.DropDownItems)
				{
					ToolStripMenuItem menu = item as ToolStripMenuItem;
					if (menu != null)
						menu.Checked = (string)menu.Tag == value;
				}
				fButton.Tag = value;
				fButton.ToolTipText = UIPair(value);
			}
		}

		public void SetupPairMenu(ToolStripDropDownButton button, EventHandler onClick, bool versionInfo, string currentPair)
		{
			SetupPairMenu(button, onClick, versionInfo, currentPair, -1);
		}

		/// <summary>
		/// Fills the button with one item per pair, each raising onClick. Every caller passes -1
		/// (all pairs) as maxMenus. versionInfo is false for a pair menu.
		/// </summary>
		public void SetupPairMenu(ToolStripDropDownButton button, EventHandler onClick, bool versionInfo, string currentPair, int maxMenus)
		{
			fButton = button;
			button.DropDownItems.Clear();
			if (fPairs != null)
			{
				foreach (string pair in fPairs)
				{
					ToolStripMenuItem item = new ToolStripMenuItem(UIPair(pair), null, onClick);
					item.Tag = pair;
					button.DropDownItems.Add(item);
				}
			}
			CurrentLanguagePair = currentPair;
		}

		/// <summary>
		/// The pair of the clicked menu item, which becomes the checked one.
		/// </summary>
		public string ClickedLanguagePair(object sender)
		{
			string pair = (string)((ToolStripItem)sender).Tag;
			CurrentLanguagePair = pair;
			return pair;
		}

		public string[] SplitLanguagePair(string pair)
		{
			return StrUtil.SplitLanguagePair(pair);
		}

		string UIPair(string pair)
		{
			if (string.IsNullOrEmpty(pair))
				return string.Empty;
			return fHelper.GetUILanguagePair(pair, fShortcutNames ? UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_TRUE : UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE);
		}
	}
}
