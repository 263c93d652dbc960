using System;
using System.IO;
using System.Windows.Forms;

namespace DalleTia.Controls
{
    /// <summary>
    /// Raises DeviceChanged on the form's thread when a drive is mounted or unmounted, from Start
    /// to Stop; it follows the mounted drives once a second.
    /// </summary>
    public class DeviceMonitor
    {
        private const int kInterval = 1000;
        private readonly Timer fTimer = new Timer();
        private string fDrives;

        public event EventHandler DeviceChanged;

        public DeviceMonitor(Form parentForm)
        {
            fTimer.Interval = kInterval;
            fTimer.Tick += new EventHandler(fTimer_Tick);
        }

        public void Start()
        {
            fDrives = Drives();
            fTimer.Start();
        }

        public void Stop()
        {
            fTimer.Stop();
        }

        static string Drives()
        {
            return string.Join("\n", Environment.GetLogicalDrives());
        }

        void fTimer_Tick(object sender, EventArgs e)
        {
            string drives = Drives();
            if (drives != fDrives)
            {
                fDrives = drives;
                if (DeviceChanged != null)
                {
                    DeviceChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
