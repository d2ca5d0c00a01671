/*
 * Serves as the main window: its buttons edit, run and save the sound list held by
 * ApplicationManager, and RefreshSoundList rebuilds the panel of rows from that list after each
 * change. Start calls StartAmbientSounds directly, so its click handler does not return until the
 * run ends. That loop pumps messages, which is how a Stop click reaches StopAmbientSounds and
 * clears the running flag. While running, Start, Add, Clear, New and Load are disabled and Stop is
 * enabled; Stop reverses this.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Song.AmbientSounds
{
	public partial class Interface : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnAddSound;
		private System.Windows.Forms.Panel pnlSoundContainer;
		private System.Windows.Forms.OpenFileDialog dlgOpenSound;
		private System.Windows.Forms.Button btnClearAll;
		private System.Windows.Forms.Label lblPlaylistName;
		private System.Windows.Forms.TextBox txtPlaylistName;
		private System.Windows.Forms.Button btnNewPlaylist;
		private System.Windows.Forms.Button btnSavePlaylist;
		private System.Windows.Forms.Button btnLoadPlaylist;
		private System.Windows.Forms.Label lblRunningTime;
		private System.Windows.Forms.OpenFileDialog dlgOpenPlaylist;

		private ApplicationManager m_ApplicationManager;

		/// <summary>
		/// Follows the name text box and is the name Save writes under, so an empty value blocks
		/// saving.
		/// </summary>
		private string m_CurrentPlaylist;		

		public Interface(ApplicationManager applicationManager)
		{
			m_ApplicationManager = applicationManager;
			InitializeComponent();

			Initialize();
		}

		/// <summary>
		/// The manager sets PlaylistDirectory before it constructs this form, so the dialog opens
		/// in the playlist folder.
		/// </summary>
		private void Initialize()
		{			
			m_CurrentPlaylist = "";
			
			// init playlist diag
			dlgOpenPlaylist.InitialDirectory = m_ApplicationManager.PlaylistDirectory;
		}

		/// <summary>
		/// Each row must be re-added after any list change, because the panel holds only what this
		/// last copied.
		/// </summary>
		private void RefreshSoundList()
		{
			// Suspending layout lets the docked rows be placed once, not after every Add.
			pnlSoundContainer.SuspendLayout();
			pnlSoundContainer.Controls.Clear();

			try
			{
				foreach(AmbientSound ambientSound in m_ApplicationManager.AmbientSounds)
				{
					pnlSoundContainer.Controls.Add(ambientSound);
				}
			}
			catch(Exception)
			{
			}

			pnlSoundContainer.ResumeLayout();
		}

		public void UpdateRunningTimeNotify()
		{
			lblRunningTime.Text = "Last Running Time: " + m_ApplicationManager.RunningTime.ToString();
		}

		#region Controls

		private void txtPlaylistName_TextChanged(object sender, System.EventArgs e)
		{
			m_CurrentPlaylist = txtPlaylistName.Text;
		}

		private void btnAddSound_Click(object sender, System.EventArgs e)
		{
			// Clearing the name first means a cancelled dialog leaves it empty, and nothing is
			// added.
			dlgOpenSound.FileName = "";
			dlgOpenSound.ShowDialog();

			if(dlgOpenSound.FileName.Length > 0)
			{
				m_ApplicationManager.AddAmbientSound(dlgOpenSound.FileName);
				RefreshSoundList();
			}
		}

		private void btnClearAll_Click(object sender, System.EventArgs e)
		{
			m_ApplicationManager.ClearAllAmbientSounds();
			RefreshSoundList();
		}

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			if(m_ApplicationManager.AmbientSounds.Count > 0)
			{
				btnStart.Enabled = 
					btnAddSound.Enabled =
					btnClearAll.Enabled =
					btnNewPlaylist.Enabled =
					btnLoadPlaylist.Enabled = false;
				
				btnStop.Enabled = true;

				// This call returns only after Stop ends the run.
				m_ApplicationManager.StartAmbientSounds();
			}
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			btnStart.Enabled = 
				btnAddSound.Enabled =
				btnClearAll.Enabled =
				btnNewPlaylist.Enabled =
				btnLoadPlaylist.Enabled = true;

			btnStop.Enabled = false;

			// This handler runs inside the running loop's DoEvents; clearing the flag there lets
			// StartAmbientSounds return.
			m_ApplicationManager.StopAmbientSounds();
		}

		private void btnNewPlaylist_Click(object sender, System.EventArgs e)
		{
			m_CurrentPlaylist = txtPlaylistName.Text = "";
			m_ApplicationManager.ClearAllAmbientSounds();
			RefreshSoundList();
		}

		private void btnSavePlaylist_Click(object sender, System.EventArgs e)
		{
			if(m_ApplicationManager.AmbientSounds.Count > 0)
			{
				if(m_CurrentPlaylist.Length > 0)
				{
					if(m_ApplicationManager.SavePlaylist(m_CurrentPlaylist))
						MessageBox.Show("Playlist saved successfully.", "Successful Save");
					else
						MessageBox.Show("Playlist could not be saved: " + m_CurrentPlaylist, "Save Failed");
				}
				else
				{
					MessageBox.Show("You need to give this playlist a name.", "Playlist Name Required.");		
				}
			}
			else
			{
				MessageBox.Show("There are no sounds to save.", "Save Not Necessary.");
			}
		}

		private void btnLoadPlaylist_Click(object sender, System.EventArgs e)
		{
			dlgOpenPlaylist.FileName = "";
			dlgOpenPlaylist.ShowDialog();

			if(dlgOpenPlaylist.FileName.Length > 0)
			{
				if(!m_ApplicationManager.LoadPlaylist(dlgOpenPlaylist.FileName))
					MessageBox.Show("Error loading playlist: " + dlgOpenPlaylist.FileName, "Load Failed");
				// This runs even when loading failed, so the sounds read before the error are
				// shown along with whatever name was found.
				m_CurrentPlaylist = txtPlaylistName.Text = m_ApplicationManager.CurrentPlaylist;		
				RefreshSoundList();
			}
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Kill stops every sound and disposes this form.
			m_ApplicationManager.Kill();
		}

		private void Interface_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			m_ApplicationManager.Kill();
		}

		#endregion


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}		
	}
}
