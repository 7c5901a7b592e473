namespace LyricsProjector
{
    partial class SecondaryScreen
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblDisplay = new System.Windows.Forms.Label();
            timer1 = new System.Windows.Forms.Timer(components);
            this.SuspendLayout();
            // 
            // lblDisplay
            // 
            lblDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDisplay.Location = new System.Drawing.Point(0, 0);
            lblDisplay.Name = "lblDisplay";
            lblDisplay.Size = new System.Drawing.Size(800, 450);
            lblDisplay.TabIndex = 0;
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // SecondaryScreen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(lblDisplay);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "SecondaryScreen";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "SecondaryScreen";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblDisplay;
        private System.Windows.Forms.Timer timer1;
    }
}
