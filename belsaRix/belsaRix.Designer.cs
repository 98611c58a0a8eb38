namespace belsaRix
{
    partial class belsaRix
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker updateWorker;

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(belsaRix));
            this.organizeLibrary = new System.Windows.Forms.Button();
            this.updateToITunes = new System.Windows.Forms.Button();
            this.albumView = new System.Windows.Forms.DataGridView();
            this.Artwork = new System.Windows.Forms.DataGridViewImageColumn();
            this.Album = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Artist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GetRemoveArtWork = new System.Windows.Forms.DataGridViewImageColumn();
            this.organizeWorker = new System.ComponentModel.BackgroundWorker();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.loadWorker = new System.ComponentModel.BackgroundWorker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.albumView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // organizeLibrary
            // 
            this.organizeLibrary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.organizeLibrary.Location = new System.Drawing.Point(14, 7);
            this.organizeLibrary.Name = "organizeLibrary";
            this.organizeLibrary.Size = new System.Drawing.Size(132, 36);
            this.organizeLibrary.TabIndex = 0;
            this.organizeLibrary.Text = "Find Artwork";
            this.organizeLibrary.UseVisualStyleBackColor = true;
            this.organizeLibrary.Click += new System.EventHandler(this.OnOrganizeLibraryClick);
            // 
            // updateToITunes
            // 
            this.updateToITunes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.updateToITunes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateToITunes.Location = new System.Drawing.Point(629, 489);
            this.updateToITunes.Name = "updateToITunes";
            this.updateToITunes.Size = new System.Drawing.Size(152, 36);
            this.updateToITunes.TabIndex = 1;
            this.updateToITunes.Text = "Update to iTunes";
            this.updateToITunes.UseVisualStyleBackColor = true;
            this.updateToITunes.Visible = false;
            this.updateToITunes.Click += new System.EventHandler(this.OnUpdateToITunes);
            // 
            // albumView
            // 
            this.albumView.AllowUserToAddRows = false;
            this.albumView.AllowUserToDeleteRows = false;
            this.albumView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.albumView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.albumView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.albumView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Artwork,
            this.Album,
            this.Artist,
            this.GetRemoveArtWork});
            this.albumView.Location = new System.Drawing.Point(15, 49);
            this.albumView.MultiSelect = false;
            this.albumView.Name = "albumView";
            this.albumView.ReadOnly = true;
            this.albumView.RowHeadersWidth = 5;
            this.albumView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.albumView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.albumView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.albumView.RowTemplate.Height = 50;
            this.albumView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.albumView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.albumView.Size = new System.Drawing.Size(766, 433);
            this.albumView.TabIndex = 3;
            this.albumView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.albumView_CellDoubleClick);
            this.albumView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.albumView_CellClick);
            // 
            // Artwork
            // 
            this.Artwork.HeaderText = "";
            this.Artwork.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.Artwork.MinimumWidth = 50;
            this.Artwork.Name = "Artwork";
            this.Artwork.ReadOnly = true;
            this.Artwork.Width = 50;
            // 
            // Album
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.Album.DefaultCellStyle = dataGridViewCellStyle2;
            this.Album.HeaderText = "Album";
            this.Album.Name = "Album";
            this.Album.ReadOnly = true;
            this.Album.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Album.Width = 280;
            // 
            // Artist
            // 
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.Artist.DefaultCellStyle = dataGridViewCellStyle3;
            this.Artist.HeaderText = "Artist";
            this.Artist.Name = "Artist";
            this.Artist.ReadOnly = true;
            this.Artist.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Artist.Width = 280;
            // 
            // GetRemoveArtWork
            // 
            this.GetRemoveArtWork.FillWeight = 150F;
            this.GetRemoveArtWork.HeaderText = "";
            this.GetRemoveArtWork.Name = "GetRemoveArtWork";
            this.GetRemoveArtWork.ReadOnly = true;
            this.GetRemoveArtWork.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.GetRemoveArtWork.Width = 120;
            // 
            // organizeWorker
            // 
            this.organizeWorker.WorkerReportsProgress = true;
            this.organizeWorker.WorkerSupportsCancellation = true;
            this.organizeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Organize_DoWork);
            this.organizeWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Organize_Completed);
            this.organizeWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Organize_ProcessChanged);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(490, 508);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(289, 24);
            this.progressBar.TabIndex = 4;
            this.progressBar.Visible = false;
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.Location = new System.Drawing.Point(12, 488);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(164, 15);
            this.statusLabel.TabIndex = 5;
            this.statusLabel.Text = "Loading albums from iTunes";
            // 
            // loadWorker
            // 
            this.loadWorker.WorkerReportsProgress = true;
            this.loadWorker.WorkerSupportsCancellation = true;
            this.loadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Load_DoWork);
            this.loadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Load_Completed);
            this.loadWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Load_ProcessChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::belsaRix.Properties.Resources.SplashScreen2;
            this.pictureBox1.Location = new System.Drawing.Point(259, 156);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(316, 197);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // belsaRix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 537);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.updateToITunes);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.albumView);
            this.Controls.Add(this.organizeLibrary);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "belsaRix";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "belsaRix";
            ((System.ComponentModel.ISupportInitialize)(this.albumView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button organizeLibrary;
        private System.Windows.Forms.Button updateToITunes;
        private System.Windows.Forms.DataGridView albumView;
        private System.ComponentModel.BackgroundWorker organizeWorker;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label statusLabel;
        private System.ComponentModel.BackgroundWorker loadWorker;
        private System.Windows.Forms.DataGridViewImageColumn Artwork;
        private System.Windows.Forms.DataGridViewTextBoxColumn Album;
        private System.Windows.Forms.DataGridViewTextBoxColumn Artist;
        private System.Windows.Forms.DataGridViewImageColumn GetRemoveArtWork;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
