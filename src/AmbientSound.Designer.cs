namespace Song.AmbientSounds
{
	public partial class AmbientSound
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkActive = new System.Windows.Forms.CheckBox();
			this.lblFilePath = new System.Windows.Forms.LinkLabel();
			this.btnRemove = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.barVolume = new System.Windows.Forms.TrackBar();
			this.label2 = new System.Windows.Forms.Label();
			this.barPanning = new System.Windows.Forms.TrackBar();
			this.label3 = new System.Windows.Forms.Label();
			this.txtFrequency = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtChance = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtLoop = new System.Windows.Forms.TextBox();
			this.cboPresets = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lblLastChance = new System.Windows.Forms.Label();
			this.btnPlay = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.barVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barPanning)).BeginInit();
			this.SuspendLayout();
			// 
			// chkActive
			// 
			this.chkActive.Location = new System.Drawing.Point(4, 4);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(16, 16);
			this.chkActive.TabIndex = 0;
			this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
			// 
			// lblFilePath
			// 
			this.lblFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblFilePath.Location = new System.Drawing.Point(24, 4);
			this.lblFilePath.Name = "lblFilePath";
			this.lblFilePath.Size = new System.Drawing.Size(368, 16);
			this.lblFilePath.TabIndex = 1;
			this.lblFilePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFilePath_Clicked);
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemove.Location = new System.Drawing.Point(400, 0);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(72, 23);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.Text = "Volume";
			// 
			// barVolume
			// 
			this.barVolume.Location = new System.Drawing.Point(60, 26);
			this.barVolume.Maximum = 0;
			this.barVolume.Minimum = -10000;
			this.barVolume.Name = "barVolume";
			this.barVolume.Size = new System.Drawing.Size(170, 45);
			this.barVolume.TabIndex = 3;
			this.barVolume.TickFrequency = 1000;
			this.barVolume.Value = -1000;
			this.barVolume.ValueChanged += new System.EventHandler(this.barVolume_ValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(240, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.Text = "Panning";
			// 
			// barPanning
			// 
			this.barPanning.Location = new System.Drawing.Point(300, 26);
			this.barPanning.Maximum = 10000;
			this.barPanning.Minimum = -10000;
			this.barPanning.Name = "barPanning";
			this.barPanning.Size = new System.Drawing.Size(170, 45);
			this.barPanning.TabIndex = 4;
			this.barPanning.TickFrequency = 1000;
			this.barPanning.ValueChanged += new System.EventHandler(this.barPanning_ValueChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(4, 78);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 16);
			this.label3.Text = "Frequency";
			// 
			// txtFrequency
			// 
			this.txtFrequency.Location = new System.Drawing.Point(64, 76);
			this.txtFrequency.Name = "txtFrequency";
			this.txtFrequency.Size = new System.Drawing.Size(40, 20);
			this.txtFrequency.TabIndex = 5;
			this.txtFrequency.TextChanged += new System.EventHandler(this.txtFrequency_TextChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(112, 78);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 16);
			this.label4.Text = "Chance";
			// 
			// txtChance
			// 
			this.txtChance.Location = new System.Drawing.Point(160, 76);
			this.txtChance.Name = "txtChance";
			this.txtChance.Size = new System.Drawing.Size(40, 20);
			this.txtChance.TabIndex = 6;
			this.txtChance.TextChanged += new System.EventHandler(this.txtChance_TextChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(208, 78);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(36, 16);
			this.label5.Text = "Loop";
			// 
			// txtLoop
			// 
			this.txtLoop.Location = new System.Drawing.Point(244, 76);
			this.txtLoop.Name = "txtLoop";
			this.txtLoop.Size = new System.Drawing.Size(40, 20);
			this.txtLoop.TabIndex = 7;
			this.txtLoop.TextChanged += new System.EventHandler(this.txtLoop_TextChanged);
			// 
			// cboPresets
			// 
			this.cboPresets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPresets.Items.AddRange(new object[] {
															"Immediate one-shot",
															"Immediate loop",
															"Loop every 30 seconds",
															"Loop every minute",
															"Loop every five minutes",
															"Fast and frequent",
															"Regular",
															"Long and infrequent",
															"Rare"});
			this.cboPresets.Location = new System.Drawing.Point(300, 76);
			this.cboPresets.Name = "cboPresets";
			this.cboPresets.Size = new System.Drawing.Size(170, 21);
			this.cboPresets.TabIndex = 8;
			this.cboPresets.SelectedIndexChanged += new System.EventHandler(this.cboPresets_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(4, 104);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(76, 16);
			this.label6.Text = "Last Chance:";
			// 
			// lblLastChance
			// 
			this.lblLastChance.Location = new System.Drawing.Point(80, 104);
			this.lblLastChance.Name = "lblLastChance";
			this.lblLastChance.Size = new System.Drawing.Size(40, 16);
			// 
			// btnPlay
			// 
			this.btnPlay.Location = new System.Drawing.Point(300, 100);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new System.Drawing.Size(80, 23);
			this.btnPlay.TabIndex = 9;
			this.btnPlay.Text = "Play";
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// btnStop
			// 
			this.btnStop.Location = new System.Drawing.Point(390, 100);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(80, 23);
			this.btnStop.TabIndex = 10;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// AmbientSound
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.chkActive);
			this.Controls.Add(this.lblFilePath);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.barVolume);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.barPanning);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtFrequency);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtChance);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtLoop);
			this.Controls.Add(this.cboPresets);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lblLastChance);
			this.Controls.Add(this.btnPlay);
			this.Controls.Add(this.btnStop);
			this.Name = "AmbientSound";
			this.Size = new System.Drawing.Size(476, 127);
			((System.ComponentModel.ISupportInitialize)(this.barVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barPanning)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
