namespace belsaRix.Dialogs
{
    partial class ChangeArtwork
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
            this.albumLabel = new System.Windows.Forms.Label();
            this.artwork = new System.Windows.Forms.PictureBox();
            this.previous = new System.Windows.Forms.Button();
            this.positionLabel = new System.Windows.Forms.Label();
            this.next = new System.Windows.Forms.Button();
            this.searchString = new System.Windows.Forms.TextBox();
            this.search = new System.Windows.Forms.Button();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.artwork)).BeginInit();
            this.SuspendLayout();
            // 
            // albumLabel
            // 
            this.albumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.albumLabel.Location = new System.Drawing.Point(12, 9);
            this.albumLabel.Name = "albumLabel";
            this.albumLabel.Size = new System.Drawing.Size(300, 20);
            this.albumLabel.TabIndex = 0;
            // 
            // artwork
            // 
            this.artwork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.artwork.Location = new System.Drawing.Point(12, 35);
            this.artwork.Name = "artwork";
            this.artwork.Size = new System.Drawing.Size(300, 300);
            this.artwork.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.artwork.TabIndex = 1;
            this.artwork.TabStop = false;
            // 
            // previous
            // 
            this.previous.Location = new System.Drawing.Point(12, 341);
            this.previous.Name = "previous";
            this.previous.Size = new System.Drawing.Size(75, 28);
            this.previous.TabIndex = 2;
            this.previous.Text = "< Previous";
            this.previous.UseVisualStyleBackColor = true;
            this.previous.Click += new System.EventHandler(this.OnPreviousClick);
            // 
            // positionLabel
            // 
            this.positionLabel.Location = new System.Drawing.Point(93, 341);
            this.positionLabel.Name = "positionLabel";
            this.positionLabel.Size = new System.Drawing.Size(138, 28);
            this.positionLabel.TabIndex = 3;
            this.positionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // next
            // 
            this.next.Location = new System.Drawing.Point(237, 341);
            this.next.Name = "next";
            this.next.Size = new System.Drawing.Size(75, 28);
            this.next.TabIndex = 4;
            this.next.Text = "Next >";
            this.next.UseVisualStyleBackColor = true;
            this.next.Click += new System.EventHandler(this.OnNextClick);
            // 
            // searchString
            // 
            this.searchString.Location = new System.Drawing.Point(12, 379);
            this.searchString.Name = "searchString";
            this.searchString.Size = new System.Drawing.Size(219, 21);
            this.searchString.TabIndex = 5;
            // 
            // search
            // 
            this.search.Location = new System.Drawing.Point(237, 376);
            this.search.Name = "search";
            this.search.Size = new System.Drawing.Size(75, 28);
            this.search.TabIndex = 6;
            this.search.Text = "Search";
            this.search.UseVisualStyleBackColor = true;
            this.search.Click += new System.EventHandler(this.OnSearchClick);
            // 
            // ok
            // 
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(156, 415);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 28);
            this.ok.TabIndex = 7;
            this.ok.Text = "OK";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.OnOkClick);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(237, 415);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 28);
            this.cancel.TabIndex = 8;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // ChangeArtwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(324, 455);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.search);
            this.Controls.Add(this.searchString);
            this.Controls.Add(this.next);
            this.Controls.Add(this.positionLabel);
            this.Controls.Add(this.previous);
            this.Controls.Add(this.artwork);
            this.Controls.Add(this.albumLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeArtwork";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change artwork";
            ((System.ComponentModel.ISupportInitialize)(this.artwork)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label albumLabel;
        private System.Windows.Forms.PictureBox artwork;
        private System.Windows.Forms.Button previous;
        private System.Windows.Forms.Label positionLabel;
        private System.Windows.Forms.Button next;
        private System.Windows.Forms.TextBox searchString;
        private System.Windows.Forms.Button search;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Button cancel;
    }
}
