/*
 * A path picker: the text box and the browse dialog both end up in path, and every change to the
 * text, typed or chosen in the dialog, raises OnChange.
 */
using System;
using System.Windows.Forms;

namespace FolderChecker
{
    public partial class fileChooser : UserControl
    {
        public string path;

        public fileChooser()
        {
            InitializeComponent();
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            if(openFile.ShowDialog()==System.Windows.Forms.DialogResult.OK)
            {
                // Setting textPath.Text fires textPath_TextChanged, which stores path again and
                // raises OnChange.
                path = openFile.FileName;
                textPath.Text = path;
            }
        }

        public event EventHandler OnChange;

        private void textPath_TextChanged(object sender, EventArgs e)
        {
            path = textPath.Text;

            if(OnChange != null)
            {
                OnChange(this, e);
            }
        }
    }
}
