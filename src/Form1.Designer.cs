using System.Windows.Forms;

namespace FolderChecker
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            row("Folder", textFolder = new TextBox());
            row("Time-out, minutes", numTimeout = new NumericUpDown { Maximum = 1440, Value = 60 });
            row("Minimum free space, MB", numMinFree = new NumericUpDown { Maximum = 100000000, Value = 1024 });
            row(chkCommand = new CheckBox { Text = "Run command" }, btnTestCommand = new Button { Text = "Test" });
            row("Program", fileCommand = new fileChooser());
            row("Arguments", textArgs = new TextBox());
            row(chkSlashes = new CheckBox { Text = "Correct slashes" }, null);
            row(chkSound = new CheckBox { Text = "Play sound" }, btnTestSound = new Button { Text = "Test" });
            row("Sound", fileSound = new fileChooser());
            row(chkTelegram = new CheckBox { Text = "Send to Telegram" }, null);
            row("Bot token", textToken = new TextBox());
            row("Chat id", textChat = new TextBox());
            row("PC id", textPcId = new TextBox());
            row(btnStart = new Button { Text = "Start" }, labelLast = new Label { AutoSize = true });
            timer.Tick += (s, e) => check();
            btnTestCommand.Click += (s, e) => { takeSettings(); executioner.run(true); };
            btnTestSound.Click += (s, e) => sound.play(soundLoop, true);
            btnStart.Click += btnStart_Click;
            AutoSize = true;
            Controls.Add(table);
            Text = "FolderChecker";
        }

        private void row(object left, Control right)
        {
            Control first = left as Control ?? new Label { Text = (string)left, Anchor = AnchorStyles.Left };
            first.AutoSize = true;
            if (right is TextBox)
            {
                right.Width = 276;
            }
            table.Controls.Add(first);
            table.Controls.Add(right ?? new Label());
        }

        private Timer timer = new Timer { Interval = 10000 };
        private TableLayoutPanel table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2 };
        internal TextBox textFolder, textArgs, textToken, textChat, textPcId;
        internal NumericUpDown numTimeout, numMinFree;
        internal CheckBox chkCommand, chkSlashes, chkSound, chkTelegram;
        internal fileChooser fileCommand, fileSound;
        private Button btnTestCommand, btnTestSound, btnStart;
        private Label labelLast;
    }
}
