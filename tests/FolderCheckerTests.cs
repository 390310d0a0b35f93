/*
 * Drives the form directly, without showing it, on a fresh temp folder, and sets the command to
 * /bin/sh so each alarm appends its echoed argument to a mark file beside that folder. marks runs
 * one more check and then reads that file, so a test can tell whether the second check added an
 * alarm. The third test catches the Telegram post with a local HTTP listener.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using FolderChecker;
using FolderChecker.Properties;
using Xunit;

public class FolderCheckerTests
{
    readonly string dir = Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid()).FullName;
    readonly Form1 form = new Form1();

    void start(string echo)
    {
        form.textFolder.Text = dir;
        form.chkCommand.Checked = true;
        form.fileCommand.textPath.Text = "/bin/sh";
        form.textArgs.Text = "-c \"echo " + echo + " >> " + dir + ".mark\"";
        form.btnStart_Click(null, null);
    }

    string[] marks()
    {
        // Waits for the command from Start's check, so its line is written before the extra check.
        executioner.myProcess.WaitForExit();
        form.check();
        executioner.myProcess.WaitForExit();
        return File.ReadAllLines(dir + ".mark");
    }

    [Fact]
    public void TimeOutAlarmRunsOnceForEachNewerFileWithSlashesCorrectedAndAMissingSoundSilent()
    {
        File.WriteAllText(dir + "/a", "");
        File.WriteAllText(dir + "/b", "");
        // Makes b the newest file, so the first alarm is for b and lastFile is b.
        File.SetLastWriteTime(dir + "/a", DateTime.Now.AddMinutes(-1));
        // A zero time-out alarms for any file older than now, and zero minimum free space keeps
        // the disk alarm off.
        form.numTimeout.Value = 0;
        form.numMinFree.Value = 0;
        form.chkSound.Checked = true;
        form.fileSound.textPath.Text = dir + ".wav";
        form.chkSlashes.Checked = true;
        start("a\\b");
        Assert.Equal(new[] { "a/b" }, marks());
        Assert.Equal("b", Form1.lastFile);
        // Making a newer than b's stored time earns exactly one more alarm on the next check.
        File.SetLastWriteTime(dir + "/a", DateTime.Now);
        Assert.Equal(new[] { "a/b", "a/b" }, marks());
        Assert.Equal("a", Form1.lastFile);
    }

    [Fact]
    public void LowDiskAlarmRunsOnceWhileTheSpaceStaysLow()
    {
        // Requiring 100000000 MB free makes the drive count as low, and the extra check in marks
        // must not add a second line.
        form.numMinFree.Value = form.numMinFree.Maximum;
        start("disk");
        Assert.Equal(new[] { "disk" }, marks());
    }

    [Fact]
    public void TelegramMessageNamesThePcTheReasonAndTheLastFile()
    {
        string api = "http://127.0.0.1:18081";
        var listener = new HttpListener();
        listener.Prefixes.Add(api + "/");
        listener.Start();
        Environment.SetEnvironmentVariable("TELEGRAM_API", api);
        Form1.token = "T";
        Form1.chatId = "42";
        // xunit waits for the post to complete, which the form's context would never do.
        SynchronizationContext.SetSynchronizationContext(null);
        // Type 1 with only Telegram on should send the disk warning, and the body is read
        // form-encoded, with plus signs turned back into spaces.
        actioner.runAction(1, false, false, true, "PC1");
        var request = listener.BeginGetContext(null, null);
        Assert.True(request.AsyncWaitHandle.WaitOne(10000));
        var context = listener.EndGetContext(request);
        string body = new StreamReader(context.Request.InputStream).ReadToEnd().Replace('+', ' ');
        context.Response.Close();
        Assert.Equal("/botT/sendMessage chat_id=42&text=PC1\r\n" + strings.alertWarning + "\r\n" + strings.alertDisk
            + "\r\n" + strings.lastFile + ": " + Form1.lastFile,
            context.Request.Url.AbsolutePath + " " + Uri.UnescapeDataString(body));
    }
}
