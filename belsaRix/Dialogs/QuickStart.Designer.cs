namespace belsaRix.Dialogs
{
    partial class QuickStart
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
            this.findAndUpdate = new System.Windows.Forms.Button();
            this.findAndView = new System.Windows.Forms.Button();
            this.notNow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(400, 45);
            this.messageLabel.TabIndex = 0;
            // 
            // findAndUpdate
            // 
            this.findAndUpdate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.findAndUpdate.Location = new System.Drawing.Point(12, 66);
            this.findAndUpdate.Name = "findAndUpdate";
            this.findAndUpdate.Size = new System.Drawing.Size(150, 30);
            this.findAndUpdate.TabIndex = 1;
            this.findAndUpdate.Text = "Find and update iTunes";
            this.findAndUpdate.UseVisualStyleBackColor = true;
            this.findAndUpdate.Click += new System.EventHandler(this.OnFindAndUpdateClick);
            // 
            // findAndView
            // 
            this.findAndView.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.findAndView.Location = new System.Drawing.Point(168, 66);
            this.findAndView.Name = "findAndView";
            this.findAndView.Size = new System.Drawing.Size(150, 30);
            this.findAndView.TabIndex = 2;
            this.findAndView.Text = "Find and view first";
            this.findAndView.UseVisualStyleBackColor = true;
            this.findAndView.Click += new System.EventHandler(this.OnFindAndViewClick);
            // 
            // notNow
            // 
            this.notNow.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.notNow.Location = new System.Drawing.Point(324, 66);
            this.notNow.Name = "notNow";
            this.notNow.Size = new System.Drawing.Size(88, 30);
            this.notNow.TabIndex = 3;
            this.notNow.Text = "Not now";
            this.notNow.UseVisualStyleBackColor = true;
            // 
            // QuickStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.notNow;
            this.ClientSize = new System.Drawing.Size(424, 108);
            this.Controls.Add(this.notNow);
            this.Controls.Add(this.findAndView);
            this.Controls.Add(this.findAndUpdate);
            this.Controls.Add(this.messageLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuickStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "belsaRix quick start";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Button findAndUpdate;
        private System.Windows.Forms.Button findAndView;
        private System.Windows.Forms.Button notNow;
    }
}
