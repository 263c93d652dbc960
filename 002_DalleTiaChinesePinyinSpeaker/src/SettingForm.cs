/*
 * Dialog for speech volume (0 to 100) and rate (-10 to the TrackBar default of 10). The caller
 * sets Volume and Rate before ShowDialog, and Load places them on the bars.
 */
using System;
using System.Windows.Forms;

namespace DalleTia.ChinesePinyinSpeaker
{
	using Properties;

	public partial class SettingForm : Form
	{
		public int Volume
		{
			get 
			{
				return m_volume;
			}
			set
			{
				m_volume = value;
			}
		}

		private int m_volume;

		public int Rate
		{
			get 
			{
				return m_rate;
			}
			set
			{
				m_rate = value;
			}
		}

		private int m_rate;

		public SettingForm()
		{
			InitializeComponent();
		}

		private void SettingForm_Load(object sender, EventArgs e)
		{
			tkVolume.Value = m_volume;
			tkRate.Value = m_rate;
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			// Only OK copies the bars back, so Cancel returns the values that were passed in.
			m_volume = tkVolume.Value;
			m_rate = tkRate.Value;
		}
	}
}
