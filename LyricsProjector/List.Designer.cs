namespace LyricsProjector
{
    partial class List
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
            lstAgendas = new System.Windows.Forms.ListBox();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstAgendas
            // 
            lstAgendas.FormattingEnabled = true;
            lstAgendas.ItemHeight = 15;
            lstAgendas.Location = new System.Drawing.Point(12, 12);
            lstAgendas.Name = "lstAgendas";
            lstAgendas.Size = new System.Drawing.Size(300, 214);
            lstAgendas.TabIndex = 0;
            lstAgendas.DoubleClick += btnOK_Click;
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(156, 236);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 28);
            btnOK.TabIndex = 1;
            btnOK.Text = "Open";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(237, 236);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 28);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // List
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(324, 276);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(lstAgendas);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "List";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Open List";
            Load += List_Load;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox lstAgendas;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
