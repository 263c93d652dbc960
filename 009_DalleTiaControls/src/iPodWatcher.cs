/*
 * Detects an iPod by looking for an iPod_Control folder at the root of ready removable drives, and
 * reports changes through the iPodStatusChanged event. StartWatcher keeps the form, creates a
 * DeviceMonitor on newer Windows versions and scans the drives once. Device changes are passed to
 * the form's thread with Invoke, where OnStatusChanged scans again and raises the event. On
 * version 5.0 or lower no monitor is made, so the drive and folder getters scan on each read.
 * StopWatcher removes the monitor and sets iPodNoWatching, and disposal calls it too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace DalleTia.Controls
{
    public class iPodWatcher : Component
    {
        private const int fiTunesID = 1024;
        private const string kInitKoryaFolder = @"\Notes\DalleTia\Korya";

        /// <summary>
        /// True for OS versions above 5.0, such as 5.1 or 6.0. Versions 5.0 and below give false,
        /// which turns on the scan-on-read mode.
        /// </summary>
        private bool fOSOver2000 = (Environment.OSVersion.Version.Major > 5 || (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor > 0));

        private Form fParentForm;
        private DeviceMonitor fDeviceMonitor;
        private iPodState fiPodState;
        private string fiPodDrive = "";
        private string fiPodFolder = "";
        private EventHandler onStatusChanged;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor is invoked when designer intializes the object.
        /// </summary>
        public iPodWatcher()
        {
            InitializeComponent();

            InitializePodManager();
        }

        /// <summary>
        /// Designer-compatible constructor
        /// </summary>
        public iPodWatcher(IContainer container)
        {
            //  Required for Windows.Form Designer support
            container.Add(this);

            InitializeComponent();
            
            InitializePodManager();
        }

        public event EventHandler iPodStatusChanged;

        public iPodState iPodState
        {
            get
            {
                // With no monitor the state is never kept current, so this getter reports
                // iPodTryAccess whatever the last scan found.
                if (!fOSOver2000)
                {
                    return DalleTia.Controls.iPodState.iPodTryAccess;
                }
                return fiPodState;
            }
        }
        /// <summary>
        /// Each read on an older OS scans every drive again and clears the fields before searching,
        /// so a detached device reads back as an empty string.
        /// </summary>
        public string iPodDrive { get { if (!fOSOver2000) { Confirm_iPod(); } return fiPodDrive; } }
        public string iPodFolder { get { if (!fOSOver2000) { Confirm_iPod(); } return fiPodFolder; } }

        private void iPodWatcher_Disposed(object sender, EventArgs e)
        {
            StopWatcher();
        }
        /// <summary>
        /// Called in constructors
        /// </summary>
        private void InitializePodManager()
        {
            // The Disposed handler stops the watcher. The cached delegate gives Invoke one
            // reusable instance.
            this.Disposed += new EventHandler(iPodWatcher_Disposed);

            onStatusChanged = new EventHandler(OnStatusChanged);
        }
        /// <summary>
        /// 감시시작
        /// </summary>
        public bool StartWatcher(Form parentForm)
        {
            bool isStart = false;

            try
            {
                fParentForm = parentForm;

                // A repeat call while a monitor exists only replaces the form. It does not scan
                // again. On older versions the monitor stays null, so every call scans.
                if (fDeviceMonitor == null)
                {
                    if (fOSOver2000)
                    {
                        fDeviceMonitor = new DeviceMonitor(parentForm);

                        fDeviceMonitor.DeviceChanged += new EventHandler(fDeviceMonitor_DeviceChanged);
                        fDeviceMonitor.Start();
                    }

                    Confirm_iPod();
                }

                isStart = true;
            }
            catch
            {
                // A monitor that did not start is dropped, so the next call sets it up again.
                StopWatcher();
            }
            // Raised whether the start succeeded or threw, so listeners can read the new state
            // either way.
            if (this.iPodStatusChanged != null)
            {
                iPodStatusChanged(this, new EventArgs());
            }

            return isStart;
        }
        /// <summary>
        /// 감시 중지
        /// </summary>
        public void StopWatcher()
        {
            if (fDeviceMonitor != null && fOSOver2000)
            {
                fDeviceMonitor.Stop();
                // Removal works with a new delegate because delegates with the same target and
                // method compare equal.
                fDeviceMonitor.DeviceChanged -= new EventHandler(fDeviceMonitor_DeviceChanged);

                fDeviceMonitor = null;
            }

            fiPodState = DalleTia.Controls.iPodState.iPodNoWatching;
            if (this.iPodStatusChanged != null)
            {
                iPodStatusChanged(this, new EventArgs());
            }
        }

        void fDeviceMonitor_DeviceChanged(object sender, EventArgs e)
        {
            if (fParentForm != null)
            {
                // Invoke blocks until OnStatusChanged has run on the form's thread, so subscribers
                // may touch controls directly.
                fParentForm.Invoke(onStatusChanged);
            }
        }

        private void Confirm_iPod()
        {
            fiPodDrive = "";
            fiPodFolder = "";

            // Starting from iPodNotFound means a scan with no match leaves that state. Older
            // versions keep their previous state here.
            if (fOSOver2000) { fiPodState = DalleTia.Controls.iPodState.iPodNotFound; }

            string[] allDrives = System.Environment.GetLogicalDrives();

            foreach (string drive in allDrives)
            {
                DriveInfo di = new DriveInfo(drive[0].ToString());
                // drive[0] is the letter. For example "E:\" gives "E". Drive A is skipped before
                // any readiness or folder check.
                if (drive[0] != 'A')
                {
                    if (di.DriveType == DriveType.Removable && di.IsReady)
                    {
                        string strPath = di.Name + "iPod_Control";
                        if (Directory.Exists(strPath))
                        {
                            // Cuts at the last backslash, so "E:\" becomes "E:".
                            fiPodDrive = di.Name.Remove(di.Name.LastIndexOf('\\'));
                            fiPodFolder = kInitKoryaFolder;

                            // The scan stops at the first match, so with two devices attached only
                            // the lowest drive letter is reported.
                            if (fOSOver2000)
                            {
                                fiPodState = DalleTia.Controls.iPodState.iPodReady;
                                return;
                            }
                            else
                            {
                                fiPodState = DalleTia.Controls.iPodState.iPodTryAccess;
                                return;
                            }
                        }
                    }
                }
            }
        }

        private void OnStatusChanged(object sender, EventArgs e)
        {
            Confirm_iPod();

            if (this.iPodStatusChanged != null)
            {
                // Forwards the sender and args it received instead of passing this watcher.
                iPodStatusChanged(sender, e);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Component's Dispose raises Disposed, and that event runs the handler that calls
            // StopWatcher.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
