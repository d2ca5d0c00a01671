namespace Song.AmbientSounds
{
	public partial class Interface
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPlaylistName = new System.Windows.Forms.Label();
			this.txtPlaylistName = new System.Windows.Forms.TextBox();
			this.btnNewPlaylist = new System.Windows.Forms.Button();
			this.btnSavePlaylist = new System.Windows.Forms.Button();
			this.btnLoadPlaylist = new System.Windows.Forms.Button();
			this.btnAddSound = new System.Windows.Forms.Button();
			this.btnClearAll = new System.Windows.Forms.Button();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.pnlSoundContainer = new System.Windows.Forms.Panel();
			this.lblRunningTime = new System.Windows.Forms.Label();
			this.dlgOpenSound = new System.Windows.Forms.OpenFileDialog();
			this.dlgOpenPlaylist = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// lblPlaylistName
			// 
			this.lblPlaylistName.Location = new System.Drawing.Point(8, 11);
			this.lblPlaylistName.Name = "lblPlaylistName";
			this.lblPlaylistName.Size = new System.Drawing.Size(84, 16);
			this.lblPlaylistName.Text = "Playlist Name:";
			// 
			// txtPlaylistName
			// 
			this.txtPlaylistName.Location = new System.Drawing.Point(92, 8);
			this.txtPlaylistName.Name = "txtPlaylistName";
			this.txtPlaylistName.Size = new System.Drawing.Size(180, 20);
			this.txtPlaylistName.TabIndex = 0;
			this.txtPlaylistName.TextChanged += new System.EventHandler(this.txtPlaylistName_TextChanged);
			// 
			// btnNewPlaylist
			// 
			this.btnNewPlaylist.Location = new System.Drawing.Point(280, 7);
			this.btnNewPlaylist.Name = "btnNewPlaylist";
			this.btnNewPlaylist.Size = new System.Drawing.Size(72, 23);
			this.btnNewPlaylist.TabIndex = 1;
			this.btnNewPlaylist.Text = "New";
			this.btnNewPlaylist.Click += new System.EventHandler(this.btnNewPlaylist_Click);
			// 
			// btnSavePlaylist
			// 
			this.btnSavePlaylist.Location = new System.Drawing.Point(356, 7);
			this.btnSavePlaylist.Name = "btnSavePlaylist";
			this.btnSavePlaylist.Size = new System.Drawing.Size(72, 23);
			this.btnSavePlaylist.TabIndex = 2;
			this.btnSavePlaylist.Text = "Save";
			this.btnSavePlaylist.Click += new System.EventHandler(this.btnSavePlaylist_Click);
			// 
			// btnLoadPlaylist
			// 
			this.btnLoadPlaylist.Location = new System.Drawing.Point(432, 7);
			this.btnLoadPlaylist.Name = "btnLoadPlaylist";
			this.btnLoadPlaylist.Size = new System.Drawing.Size(72, 23);
			this.btnLoadPlaylist.TabIndex = 3;
			this.btnLoadPlaylist.Text = "Load";
			this.btnLoadPlaylist.Click += new System.EventHandler(this.btnLoadPlaylist_Click);
			// 
			// btnAddSound
			// 
			this.btnAddSound.Location = new System.Drawing.Point(8, 38);
			this.btnAddSound.Name = "btnAddSound";
			this.btnAddSound.Size = new System.Drawing.Size(80, 23);
			this.btnAddSound.TabIndex = 4;
			this.btnAddSound.Text = "Add Sound";
			this.btnAddSound.Click += new System.EventHandler(this.btnAddSound_Click);
			// 
			// btnClearAll
			// 
			this.btnClearAll.Location = new System.Drawing.Point(92, 38);
			this.btnClearAll.Name = "btnClearAll";
			this.btnClearAll.Size = new System.Drawing.Size(80, 23);
			this.btnClearAll.TabIndex = 5;
			this.btnClearAll.Text = "Clear All";
			this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(200, 38);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(72, 23);
			this.btnStart.TabIndex = 6;
			this.btnStart.Text = "Start";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnStop
			// 
			this.btnStop.Enabled = false;
			this.btnStop.Location = new System.Drawing.Point(276, 38);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(72, 23);
			this.btnStop.TabIndex = 7;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.Location = new System.Drawing.Point(432, 38);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(72, 23);
			this.btnExit.TabIndex = 8;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// pnlSoundContainer
			// 
			this.pnlSoundContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlSoundContainer.AutoScroll = true;
			this.pnlSoundContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlSoundContainer.Location = new System.Drawing.Point(8, 68);
			this.pnlSoundContainer.Name = "pnlSoundContainer";
			this.pnlSoundContainer.Size = new System.Drawing.Size(496, 380);
			this.pnlSoundContainer.TabIndex = 9;
			// 
			// lblRunningTime
			// 
			this.lblRunningTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblRunningTime.Location = new System.Drawing.Point(8, 456);
			this.lblRunningTime.Name = "lblRunningTime";
			this.lblRunningTime.Size = new System.Drawing.Size(496, 16);
			this.lblRunningTime.Text = "Last Running Time:";
			// 
			// dlgOpenSound
			// 
			this.dlgOpenSound.Filter = "Wave Files (*.wav)|*.wav";
			// 
			// dlgOpenPlaylist
			// 
			this.dlgOpenPlaylist.Filter = "Playlist Files (*.xml)|*.xml";
			// 
			// Interface
			// 
			this.ClientSize = new System.Drawing.Size(512, 480);
			this.Controls.Add(this.lblPlaylistName);
			this.Controls.Add(this.txtPlaylistName);
			this.Controls.Add(this.btnNewPlaylist);
			this.Controls.Add(this.btnSavePlaylist);
			this.Controls.Add(this.btnLoadPlaylist);
			this.Controls.Add(this.btnAddSound);
			this.Controls.Add(this.btnClearAll);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.pnlSoundContainer);
			this.Controls.Add(this.lblRunningTime);
			this.Name = "Interface";
			this.Text = "Ambient Sounds";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Interface_Closing);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
