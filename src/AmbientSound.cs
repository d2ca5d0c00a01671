/*
 * Holds one row of the sound list: a user control that owns a DirectSound secondary buffer loaded
 * from one file, plus the schedule that ApplicationManager reads once a second. Frequency is the
 * number of seconds between rolls. Chance is the highest roll, from 1 to 100, that still plays.
 * Loop, when above zero, plays the sound looping and stops it after that many seconds. Setters
 * keep the text boxes and track bars matched to the fields, and the change handlers send edits
 * back through the same setters.
 */
using System;
using System.Windows.Forms;

using Microsoft.DirectX.DirectSound;

namespace Song.AmbientSounds
{
	public partial class AmbientSound : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.CheckBox chkActive;
		private System.Windows.Forms.LinkLabel lblFilePath;
		private System.Windows.Forms.TrackBar barPanning;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.TrackBar barVolume;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblLastChance;
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtFrequency;
		private System.Windows.Forms.TextBox txtChance;
		private System.Windows.Forms.ComboBox cboPresets;
		private System.Windows.Forms.TextBox txtLoop;		

		//* Variables
		private ApplicationManager m_ApplicationManager;
		/// <summary>
		/// When false, the scheduler skips this sound entirely, so its ticks stop advancing.
		/// </summary>
		private bool m_Active;
		private string m_FilePath;
		private Microsoft.DirectX.DirectSound.Buffer m_SoundBuffer;
		private int m_Frequency;
		/// <summary>
		/// Seconds counted since the last roll; the scheduler sets it back to 0 when it reaches
		/// Frequency.
		/// </summary>
		private int m_Tick;
		private int m_Chance;
		private int m_Loop;
		/// <summary>
		/// Seconds since PlayLoop last started; once it reaches Loop, the scheduler stops the
		/// buffer.
		/// </summary>
		private int m_LoopTick;						
		/// <summary>
		/// Toggled by clicking the file name link, which switches between the 23 and 127 pixel
		/// heights.
		/// </summary>
		private bool m_Collapsed;
		
		/// <summary>
		/// InitializeComponent must run before Initialize, because the setters called there write
		/// to the controls. If loading fails, Kill disposes the control, and callers check
		/// IsDisposed to skip it.
		/// </summary>
		public AmbientSound(ApplicationManager applicationManager, string filePath)
		{
			m_ApplicationManager = applicationManager;
			m_FilePath = filePath;

			InitializeComponent();

			if(!Initialize())
				Kill();
		}

		public bool Active
		{
			get { return m_Active; }
			set { m_Active = chkActive.Checked = value; }
		}

		public string FilePath
		{
			get { return m_FilePath; }
			set 
			{ 
				m_FilePath = value;

				int lastindex;				
				// The first argument assigns lastindex before the length is computed. For
				// "C:\Sounds\rain.wav" the last backslash is at index 9, so this is Substring(10,
				// 8), giving "rain.wav". With no backslash, the index is -1 + 1 = 0 and the whole
				// path is shown.
				lblFilePath.Text = m_FilePath.Substring(lastindex = m_FilePath.LastIndexOf("\\") + 1, m_FilePath.Length - lastindex);
			}
		}

		public Microsoft.DirectX.DirectSound.Buffer SoundBuffer
		{
			get { return m_SoundBuffer; }
			set { m_SoundBuffer = value; }
		}

		public int Volume
		{
			// DirectSound volume is in hundredths of a decibel: 0 is full level and negative
			// values attenuate.
			get { return m_SoundBuffer.Volume; }
			set { m_SoundBuffer.Volume = barVolume.Value = value; }
		}

		public int Panning
		{
			get { return m_SoundBuffer.Pan; }
			set { m_SoundBuffer.Pan = barPanning.Value = value; }
		}

		public int Frequency
		{
			get { return m_Frequency; }
			set 
			{ 
				m_Frequency = value;
				txtFrequency.Text = m_Frequency.ToString();
			}
		}

		public int Tick
		{
			get { return m_Tick; }
			set { m_Tick = value; }
		}

		public int Chance
		{
			get { return m_Chance; }
			set
			{
				m_Chance = value;
				txtChance.Text = m_Chance.ToString();
			}
		}

		public string LastChance
		{
			get { return lblLastChance.Text; }
			set { lblLastChance.Text = value; }
		}

		public int Loop
		{
			get { return m_Loop; }
			set 
			{
				m_Loop = value;
				txtLoop.Text = m_Loop.ToString();
			}
		}

		public int LoopTick
		{
			get { return m_LoopTick; }
			set { m_LoopTick = value; }
		}


		/* Used to initialize the AmbientSound */
		private bool Initialize()
		{
			// Any exception, such as a file the buffer cannot load, makes this return false rather
			// than throw.
			bool success = true;

			try
			{				
				// init sound buffer
				BufferDescription description = new BufferDescription();
				// The Control flags let the buffer accept later Volume and Pan changes.
				// GlobalFocus keeps it audible while another window has focus.
				description.ControlVolume = true;
				description.ControlPan = true;
				description.ControlFrequency = true;
				description.StickyFocus = true;
				description.GlobalFocus = true;

				m_SoundBuffer = new SecondaryBuffer(m_FilePath, description, m_ApplicationManager.SoundDevice);
				// -1000 is 10 dB below full level.
				m_SoundBuffer.Volume = -1000;
                
				// init variables
				Active = true;

				Frequency = 1;
				Chance = 100;
				Loop = 0;
				m_Tick = m_LoopTick = 0;

				// init the interface
				m_Collapsed = true;
				// Starts collapsed, showing only the header row.
				Collapse();
				this.Dock = DockStyle.Top;

				int lastindex;				
				lblFilePath.Text = FilePath.Substring(lastindex = FilePath.LastIndexOf("\\") + 1, FilePath.Length - lastindex);
			}
			catch(Exception)
			{
				success = false;
			}

			return success;
		}

		public void Play()
		{
			try
			{
				// Errors are swallowed, so one failing buffer does not end the scheduler's loop
				// over the other sounds.
				m_SoundBuffer.Play(0, BufferPlayFlags.Default);
			}
			catch(Exception)
			{
			}
		}

		public void PlayLoop()
		{
			try
			{
				m_SoundBuffer.Play(0, BufferPlayFlags.Looping);
			}
			catch(Exception)
			{
			}
		}

		public void Stop()
		{
			try
			{
				m_SoundBuffer.Stop();
			}
			catch(Exception)
			{
			}
		}
		
		public void Collapse()
		{								
			this.Height = 23;
			m_Collapsed = true;
		}

		public void Expand()
		{			
			this.Height = 127;
			m_Collapsed = false;
		}		

		/* Stops and disposes the AmbientSound and removes it from the application manager's sound list */

		public void Kill()
		{
			// Kill is also reached from the constructor before the sound was ever added; removing
			// an absent item from the ArrayList does nothing.
			Stop();
			this.Dispose();
			m_ApplicationManager.AmbientSounds.Remove(this);
		}

		/*
		 * Interface Event Handling 
		 */

		private void chkActive_CheckedChanged(object sender, System.EventArgs e)
		{
			Active = chkActive.Checked;
		}

		private void barPanning_ValueChanged(object sender, System.EventArgs e)
		{
			Panning = barPanning.Value;
		}

		private void barVolume_ValueChanged(object sender, System.EventArgs e)
		{
			Volume = barVolume.Value;
		}

		private void txtFrequency_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Empty, non-numeric or overflowing text throws, and the box is put back to the
				// last good value. So clearing the box to type a new number restores the old one
				// at once.
				Frequency = Convert.ToInt32(txtFrequency.Text);
			}
			catch(Exception)
			{
				txtFrequency.Text = Frequency.ToString();
			}
		}

		private void txtChance_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				Chance = Convert.ToInt32(txtChance.Text);
			}
			catch(Exception)
			{
				txtChance.Text = Chance.ToString();
			}
		}

		private void txtLoop_TextChanged(object sender, System.EventArgs e)
		{
			int loop = Loop;

			try
			{
				loop = Convert.ToInt32(txtLoop.Text);

				// This reads the old Loop, so a sound that was set to loop is stopped whenever its
				// count is edited. LoopTick is left as it was.
				if(Loop > 0)
					Stop();

				Loop = loop;
			}
			catch(Exception)
			{
				txtLoop.Text = Loop.ToString();
			}
		}

		private void cboPresets_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Zeroing both counters makes the new timing count from this moment. A SelectedIndex
			// of -1 matches no case and only resets the counters.
			m_Tick = m_LoopTick = 0;

			switch(cboPresets.SelectedIndex)
			{
				// one-shots

				case 0: // Immediate one-shot
					Frequency = 1;
					Chance = 100;
					Loop = 0;
					break;

				// loops

				case 1: // Immediate loop
						// a loop happening every second is essentially immediate looping
					Frequency = 1;
					Chance = 100;
					Loop = 1;
					break;

				case 2: // Loop every 30 seconds
					Frequency = 30;
					Chance = 100;
					Loop = 1;
					break;

				case 3: // Loop every minute
					Frequency = 60;
					Chance = 100;
					Loop = 1;
					break;

				case 4: // Loop every five minutes
					Frequency = 60 * 5;
					Chance = 100;
					Loop = 1;
					break;

				// randoms		

				case 5: // Fast and frequent
					// Each second a roll of 1 to 75 plays the sound, for example a roll of 60,
					// while 76 to 100 leaves it silent.
					Frequency = 1;
					Chance = 75;
					Loop = 1;
					break;

				case 6: // Regular
					Frequency = 30;
					Chance = 50;
					Loop = 1;
					break;

				case 7: // Long and infrequent
					Frequency = 60;
					Chance = 25;
					Loop = 1;
					break;
				
				case 8: // Rare
					// Every 300 seconds a roll of 1 to 5 plays it, about one roll in twenty.
					Frequency = 60 * 5;
					Chance = 5;
					Loop = 1;
					break;
			}

			txtFrequency.Text = Frequency.ToString();
			txtChance.Text = Chance.ToString();
			txtLoop.Text = Loop.ToString();
		}

		private void btnPlay_Click(object sender, System.EventArgs e)
		{
			m_SoundBuffer.Play(0, BufferPlayFlags.Default);
		}

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			m_SoundBuffer.Stop();
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
            Kill();
		}

		private void lblFilePath_Clicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Clicking the file name switches between the collapsed and expanded heights.
			if(m_Collapsed)
				Expand();
			else
				Collapse();
		}
	}
}
