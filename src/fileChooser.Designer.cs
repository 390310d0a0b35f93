namespace FolderChecker
{
    partial class fileChooser
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textPath = new System.Windows.Forms.TextBox();
            this.btnChoose = new System.Windows.Forms.Button();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // textPath
            // 
            this.textPath.Location = new System.Drawing.Point(4, 4);
            this.textPath.Name = "textPath";
            this.textPath.Size = new System.Drawing.Size(237, 20);
            this.textPath.TabIndex = 0;
            this.textPath.TextChanged += new System.EventHandler(this.textPath_TextChanged);
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new System.Drawing.Point(247, 4);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(26, 20);
            this.btnChoose.TabIndex = 1;
            this.btnChoose.Text = "...";
            this.btnChoose.UseVisualStyleBackColor = true;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // fileChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnChoose);
            this.Controls.Add(this.textPath);
            this.Name = "fileChooser";
            this.Size = new System.Drawing.Size(276, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox textPath;
        private System.Windows.Forms.Button btnChoose;
        public System.Windows.Forms.OpenFileDialog openFile;
    }
}
