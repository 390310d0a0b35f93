/*
 * Raises an alert through up to three channels: runAction picks a reason text for the alert type,
 * then, as flagged, runs an external command, plays Form1's loop sound and sends a message through
 * telegram. executioner keeps one shared Process; each run first closes the instance it started
 * last, then starts the path and arguments set on Form1.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using FolderChecker.Properties;

namespace FolderChecker
{
    static class actioner
    {
        /// <summary>
        /// type 0 selects the time-out text and 1 the disk text; any other value shows an error box
        /// but still runs the enabled channels with an empty reason.
        /// </summary>
        public static void runAction(int type, bool command, bool sound, bool teleg, string pcid)
        {
            string res = "";

            switch (type)
            {
                case 0:
                    res = timeOutText;
                    break;
                case 1:
                    res = diskText;
                    break;
                default:
                    MessageBox.Show("Internal error");
                    break;
            }
            if (command)
            {
                executioner.run();
            }
            if (sound)
            {
                Form1.sound.play(Form1.soundLoop, false);
            }
            if (teleg)
            {
                // A non-empty pcid becomes its own first line of the message, so "PC1" turns into
                // "PC1\r\n" ahead of the warning line.
                if (pcid.Length > 0)
                {
                    pcid += "\r\n";
                }
                telegram.send(pcid + warningText + "\r\n" + res + "\r\n" + strings.lastFile + ": " + Form1.lastFile);
            }
        }

        static string warningText = strings.alertWarning;
        static string timeOutText = strings.alertTimeOut;
        static string diskText = strings.alertDisk;
    }
    static class executioner
    {
        public static Process myProcess;
        static bool isRunning;
        static executioner()
        {
            myProcess = new Process();
            isRunning = false;
        }

        /// <summary>
        /// Asks the process to close its main window first, and kills it if there is no window to
        /// close or if it is still running after two seconds.
        /// </summary>
        public static void close()
        {
            if (!myProcess.HasExited)
            {
                if (!myProcess.CloseMainWindow())
                {
                    myProcess.Kill();
                }
                else if (!myProcess.WaitForExit(2000))
                {
                    myProcess.Kill();
                }
            }
            isRunning = false;
        }

        public static void run(bool test = false)
        {
            if(isRunning)
            {
                close();
            }           
            try
            {
                // With no executable path, the arguments text itself is used as the file to start.
                if (String.IsNullOrWhiteSpace(Form1.executePath))
                {
                    myProcess.StartInfo.FileName = Form1.executeArgs;
                    isRunning = myProcess.Start();
                }
                else
                {
                    myProcess.StartInfo.FileName = Form1.executePath;
                    string args = Form1.executeArgs;
                    if (Form1.correctSlashes)
                    {
                        args = args.Replace("\\", "/");
                    }
                    myProcess.StartInfo.Arguments = args;
                    isRunning = myProcess.Start();
                }
            }
            catch
            {
                // Start failures pass silently unless run is called as a test, when an error box
                // is shown.
                if (test)
                {
                    MessageBox.Show(strings.errorCommand);
                }
            }
        }
    }
}
