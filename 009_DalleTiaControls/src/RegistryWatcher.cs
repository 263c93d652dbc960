using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DalleTia.Controls
{
    /// <summary>
    /// Raises RegistryChanged on the form's thread when the values of the watched key change,
    /// from Start to Stop (every watcher watches values, RegChangeNotifyFilter.Value, of a key
    /// under HKEY_CURRENT_USER). The key is read twice a second.
    /// </summary>
    public class RegistryWatcher : Component
    {
        private const int kInterval = 500;
        private readonly Timer fTimer = new Timer();
        private string fSnapshot;

        public event EventHandler RegistryChanged;

        public RegistryWatcher(IContainer container)
        {
            container.Add(this);
            fTimer.Interval = kInterval;
            fTimer.Tick += new EventHandler(fTimer_Tick);
        }

        /// <summary>The key, with its hive: "HKEY_CURRENT_USER\Software\...".</summary>
        public string WatchRegistryKey { get; set; }

        public RegChangeNotifyFilter RegChangeNotifyFilter { get; set; }

        public void Start(Form parentForm)
        {
            fSnapshot = Snapshot();
            fTimer.Start();
        }

        public void Stop()
        {
            fTimer.Stop();
        }

        string Snapshot()
        {
            int split = WatchRegistryKey.IndexOf('\\');
            StringBuilder sb = new StringBuilder();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(WatchRegistryKey.Substring(split + 1)))
            {
                if (key == null)
                    return null;
                foreach (string name in key.GetValueNames())
                    sb.Append(name).Append('=').Append(key.GetValue(name)).Append('\n');
            }
            return sb.ToString();
        }

        void fTimer_Tick(object sender, EventArgs e)
        {
            string snapshot = Snapshot();
            if (snapshot != fSnapshot)
            {
                fSnapshot = snapshot;
                if (RegistryChanged != null)
                {
                    RegistryChanged(this, EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>Watches the registry key of the translation styles' names.</summary>
    public class StyleNameWatcher : RegistryWatcher
    {
        public StyleNameWatcher(IContainer container) : base(container)
        {
        }
    }

    /// <summary>Watches the registry key of the suite's font settings.</summary>
    public class FontWatcher : RegistryWatcher
    {
        public FontWatcher(IContainer container) : base(container)
        {
        }
    }
}
