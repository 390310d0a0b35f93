/*
 * Wraps one shared SoundPlayer: a test plays the file once and reports a failure in a message box,
 * while an alarm loops it until stop and fails silently.
 */
using System.Media;
using System.Windows.Forms;
using FolderChecker.Properties;

namespace FolderChecker
{
    public class soundPlayer
    {
        SoundPlayer player = new SoundPlayer();

        public void play(string file, bool test)
        {
            try
            {
                // Loading first makes a missing or bad file throw inside the try.
                player.SoundLocation = file;
                player.Load();
                if (test)
                {
                    player.Play();
                }
                else
                {
                    player.PlayLooping();
                }
            }
            catch
            {
                if (test)
                {
                    MessageBox.Show(strings.errorSound);
                }
            }
        }

        public void stop()
        {
            player.Stop();
        }
    }
}
