namespace belsaRix.Dialogs
{
    partial class Activate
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
            this.messageLabel = new System.Windows.Forms.Label();
            this.activationKey = new System.Windows.Forms.TextBox();
            this.errorLabel = new System.Windows.Forms.Label();
            this.activateButton = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(360, 36);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = "Activate belsaRix to go on updating your library. Enter your activation key.";
            // 
            // activationKey
            // 
            this.activationKey.Location = new System.Drawing.Point(12, 54);
            this.activationKey.Name = "activationKey";
            this.activationKey.Size = new System.Drawing.Size(360, 21);
            this.activationKey.TabIndex = 1;
            this.activationKey.TextChanged += new System.EventHandler(this.OnActivationKeyChanged);
            // 
            // errorLabel
            // 
            this.errorLabel.ForeColor = System.Drawing.Color.Firebrick;
            this.errorLabel.Location = new System.Drawing.Point(12, 82);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(360, 20);
            this.errorLabel.TabIndex = 2;
            // 
            // activateButton
            // 
            this.activateButton.Enabled = false;
            this.activateButton.Location = new System.Drawing.Point(196, 108);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new System.Drawing.Size(85, 30);
            this.activateButton.TabIndex = 3;
            this.activateButton.Text = "Activate";
            this.activateButton.UseVisualStyleBackColor = true;
            this.activateButton.Click += new System.EventHandler(this.OnActivateClick);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(287, 108);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(85, 30);
            this.cancel.TabIndex = 4;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // Activate
            // 
            this.AcceptButton = this.activateButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(384, 150);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.activateButton);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.activationKey);
            this.Controls.Add(this.messageLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Activate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Activate belsaRix";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.TextBox activationKey;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.Button activateButton;
        private System.Windows.Forms.Button cancel;
    }
}
