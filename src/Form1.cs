/*
 * Watches a chosen folder on a ten-second timer and raises alarms when no file has been written
 * for the time-out or when the folder's drive has less free space than the minimum. Start checks
 * that the folder exists, resets the alarm state and runs one check straight away. Each check
 * first copies settings into static fields, which the command, sound and Telegram code read. The
 * time-out alarm fires once per newest write time, and the low-disk alarm fires only when space
 * goes from enough to too little.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FolderChecker.Properties;

namespace FolderChecker
{
    public partial class Form1 : Form
    {
        public static soundPlayer sound = new soundPlayer();
        public static string soundLoop = "", lastFile = "", executePath = "", executeArgs = "", token = "", chatId = "";
        public static bool correctSlashes;

        DirectoryInfo folder;
        // The newest file's (or Start's) time that the time-out alarm ran for.
        DateTime started, alarmedFor;
        /// <summary>
        /// Whether the previous check found space low, so the disk alarm fires once per drop.
        /// </summary>
        bool diskLow;

        public Form1()
        {
            InitializeComponent();
            // Chooser paths reach the static fields only through these change events, since
            // takeSettings does not copy them.
            fileCommand.OnChange += (s, e) => executePath = fileCommand.path;
            fileSound.OnChange += (s, e) => soundLoop = fileSound.path;
        }

        void takeSettings()
        {
            executeArgs = textArgs.Text;
            correctSlashes = chkSlashes.Checked;
            token = textToken.Text;
            chatId = textChat.Text;
        }

        internal void btnStart_Click(object sender, EventArgs e)
        {
            if (timer.Enabled)
            {
                timer.Stop();
                sound.stop();
                btnStart.Text = "Start";
            }
            else if (!Directory.Exists(textFolder.Text))
            {
                MessageBox.Show(strings.errorFolder);
            }
            else
            {
                folder = new DirectoryInfo(textFolder.Text);
                started = DateTime.Now;
                // MinValue lets the first stale time, even Start's own, raise an alarm.
                alarmedFor = DateTime.MinValue;
                diskLow = false;
                timer.Start();
                btnStart.Text = "Stop";
                check();
            }
        }

        internal void check()
        {
            takeSettings();
            // An empty folder is timed from Start.
            DateTime newest = started;
            FileInfo last = folder.GetFiles().OrderBy(f => f.LastWriteTime).LastOrDefault();
            if (last != null)
            {
                lastFile = last.Name;
                newest = last.LastWriteTime;
                labelLast.Text = strings.lastFile + ": " + lastFile;
            }
            // With a 60-minute time-out and a newest write at 10:00, a check at 11:00 alarms and
            // stores 10:00, and later checks stay quiet until a newer file appears.
            if (newest > alarmedFor && DateTime.Now - newest >= TimeSpan.FromMinutes((double)numTimeout.Value))
            {
                alarmedFor = newest;
                alarm(0);
            }
            // Megabytes become bytes, so the default 1024 means 1073741824 bytes.
            bool low = new DriveInfo(folder.Root.FullName).AvailableFreeSpace < numMinFree.Value * 1048576;
            if (low && !diskLow)
            {
                alarm(1);
            }
            diskLow = low;
        }

        void alarm(int type)
        {
            actioner.runAction(type, chkCommand.Checked, chkSound.Checked, chkTelegram.Checked, textPcId.Text);
        }
    }
}
