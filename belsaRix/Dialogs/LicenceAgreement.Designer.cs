namespace belsaRix.Dialogs
{
    partial class LicenceAgreement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.licenceText = new System.Windows.Forms.TextBox();
            this.accept = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // licenceText
            // 
            this.licenceText.Location = new System.Drawing.Point(12, 12);
            this.licenceText.Multiline = true;
            this.licenceText.Name = "licenceText";
            this.licenceText.ReadOnly = true;
            this.licenceText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.licenceText.Size = new System.Drawing.Size(460, 260);
            this.licenceText.TabIndex = 0;
            this.licenceText.TabStop = false;
            this.licenceText.Text = "belsaRix licence agreement\r\n\r\nbelsaRix finds cover art for the albums in your iTunes library and, when you ask it to, writes that art into your music files through iTunes.\r\n\r\nYou may use belsaRix on your own computer. Without an activation key it updates a limited number of albums; an activation key lifts that limit.\r\n\r\nCover art is found through online services. You are responsible for your use of the art that belsaRix finds.\r\n\r\nbelsaRix is provided as is, without warranty of any kind. Keep a backup of your library before you update it.";
            // 
            // accept
            // 
            this.accept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.accept.Location = new System.Drawing.Point(276, 284);
            this.accept.Name = "accept";
            this.accept.Size = new System.Drawing.Size(95, 30);
            this.accept.TabIndex = 1;
            this.accept.Text = "I Accept";
            this.accept.UseVisualStyleBackColor = true;
            this.accept.Click += new System.EventHandler(this.OnAcceptClick);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(377, 284);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(95, 30);
            this.cancel.TabIndex = 2;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // LicenceAgreement
            // 
            this.AcceptButton = this.accept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(484, 326);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.accept);
            this.Controls.Add(this.licenceText);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenceAgreement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "belsaRix licence agreement";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox licenceText;
        private System.Windows.Forms.Button accept;
        private System.Windows.Forms.Button cancel;
    }
}
