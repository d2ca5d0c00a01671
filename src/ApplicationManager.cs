using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using Microsoft.DirectX.DirectSound;
using System.Xml;
using System.Text;


namespace Song.AmbientSounds
{
	#region Application Manager

	public class ApplicationManager
	{
		private bool m_Initialized = false;
		private bool m_Running = false;
		
		private Interface m_Interface;
		private Device m_SoundDevice;
		private ArrayList m_AmbientSounds;

		private string m_CurrentPlaylist;
		private string m_PlaylistDirectory;

		private TimeSpan m_RunningTime;

		public ApplicationManager()
		{
			m_Initialized = Initialize();
		}

		public bool Initialized
		{
			get { return m_Initialized; }
		}
		
		public Interface Interface
		{
			get { return m_Interface; }
		}

		public ArrayList AmbientSounds
		{		
			get { return m_AmbientSounds; }
		}

		public Device SoundDevice
		{
			get { return m_SoundDevice; }
		}

		public string CurrentPlaylist
		{
			get { return m_CurrentPlaylist; }
		}

		public string PlaylistDirectory
		{
			get { return m_PlaylistDirectory; }
		}

		public TimeSpan RunningTime
		{
			get { return m_RunningTime; }
		}

		/* Initializes the ApplicationManager resources */

		private bool Initialize()
		{
			bool success = true;

			try
			{
				// init playlist stuff
				m_PlaylistDirectory = Application.LocalUserAppDataPath + "\\Playlists\\";
				// The trailing backslash is kept because SavePlaylist appends the file name
				// directly to this path.
				if(!Directory.Exists(m_PlaylistDirectory))
					Directory.CreateDirectory(m_PlaylistDirectory);

				// The form must exist before the sound device, since SetCooperativeLevel needs its
				// window handle.
				m_Interface = new Interface(this);

				// init sound device
				m_SoundDevice = new Microsoft.DirectX.DirectSound.Device();
				m_SoundDevice.SetCooperativeLevel(m_Interface, CooperativeLevel.Priority);

				// init ambient sounds
				m_AmbientSounds = new ArrayList(8);
			}
			catch(Exception e)
			{
				// Any failure here leaves Initialized false, and Main then never shows the form.
				MessageBox.Show(e.Message);
				success = false;
			}

			return success;
		}

		public void AddAmbientSound(string filePath)
		{
			AmbientSound ambientSound = new AmbientSound(this, filePath);

			// A sound that failed to initialize has disposed itself and is not added.
			if(!ambientSound.IsDisposed)
				m_AmbientSounds.Add(ambientSound);
		}

		public void AddAmbientSound(AmbientSound ambientSound)
		{
			m_AmbientSounds.Add(ambientSound);
		}

		public void ClearAllAmbientSounds()
		{
			m_AmbientSounds.Clear();
		}

		/* Plays each active sound on its schedule, once a second, until StopAmbientSounds */

		public void StartAmbientSounds()
		{
			Random random = new Random();
			DateTime startTime = DateTime.Now;
			DateTime nextSecond = startTime.AddSeconds(1);

			m_Running = true;

			while(m_Running)
			{
				if(DateTime.Now >= nextSecond)
				{
					nextSecond = nextSecond.AddSeconds(1);

					foreach(AmbientSound ambientSound in m_AmbientSounds)
					{
						if(!ambientSound.Active)
							continue;

						// A loop is stopped before the roll, so a loop due again goes on at once.
						if(ambientSound.Loop > 0 && ++ambientSound.LoopTick >= ambientSound.Loop)
							ambientSound.Stop();

						if(++ambientSound.Tick >= ambientSound.Frequency)
						{
							ambientSound.Tick = 0;

							int chance = random.Next(1, 101);
							ambientSound.LastChance = chance.ToString();

							if(chance <= ambientSound.Chance)
							{
								if(ambientSound.Loop > 0)
								{
									ambientSound.PlayLoop();
									ambientSound.LoopTick = 0;
								}
								else
									ambientSound.Play();
							}
						}
					}
				}

				// The window keeps answering, so Stop, the rows and Exit still work; Stop ends the
				// loop before another second is played.
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}

			m_RunningTime = DateTime.Now - startTime;
			m_Interface.UpdateRunningTimeNotify();

			// Exit or closing the window while running disposed the form inside DoEvents, which
			// under Mono takes the message that ends Application.Run, so the program ends here.
			if(m_Interface.IsDisposed)
				Environment.Exit(0);
		}

		public void StopAmbientSounds()
		{
			// Only the flag and the buffers are reset; tick counters on each sound keep their
			// values.
			m_Running = false;

			foreach(AmbientSound ambientSound in m_AmbientSounds)
			{				
				ambientSound.SoundBuffer.Stop();
			}
		}

		public bool LoadPlaylist(string playlistPath)
		{
			// The list is emptied before the file is opened, so an unreadable file leaves no
			// sounds loaded.
			ClearAllAmbientSounds();
			XmlTextReader playReader = null;

			try
			{
				playReader = new XmlTextReader(playlistPath);
				// With no resolver, external entities and DTDs named in the playlist file are not
				// fetched.
				playReader.XmlResolver = null;

				while(playReader.Read())
				{
					// Name matches both start and end tags; end tags carry no attributes, so
					// GetAttribute returns null there.
					if(playReader.Name == "PlaylistInfo")
						m_CurrentPlaylist = playReader.GetAttribute("Name");
					
					if(playReader.Name == "SoundItem")
					{
						string filePath = playReader.GetAttribute("FilePath");
						
						// Missing sound files are reported one by one and skipped; the rest of the
						// playlist still loads.
						if(File.Exists(filePath))
						{
							AmbientSound newSound = new AmbientSound(this, filePath);

							// A file the buffer cannot load has disposed its sound, which is skipped
							// as Add Sound skips it.
							if(newSound.IsDisposed)
								continue;
							
							// A missing or non-numeric attribute throws here, which ends loading,
							// keeps only the sounds added so far and returns false.
							newSound.Frequency = int.Parse(playReader.GetAttribute("Frequency"));
							newSound.Chance = int.Parse(playReader.GetAttribute("Chance"));
							newSound.Loop = int.Parse(playReader.GetAttribute("Loop"));
							newSound.Volume = int.Parse(playReader.GetAttribute("Volume"));
							newSound.Panning = int.Parse(playReader.GetAttribute("Panning"));						
					
							AddAmbientSound(newSound);
						}
						else
						{
							MessageBox.Show("Error loading file: " + filePath, "File Not Found");
						}
					}
				}

				playReader.Close();
			}
			catch(Exception)
			{
				// The file is closed, and the caller tells the user the playlist did not load whole.
				if(playReader != null)
					playReader.Close();
				return false;
			}

			return true;
		}

		public bool SavePlaylist(string playlistName)
		{
			XmlTextWriter playWriter = null;

			try
			{
				// The playlist name becomes the file name, so it must be a valid file name, or the
				// save fails; an existing file of that name is overwritten.
				playWriter = new XmlTextWriter(PlaylistDirectory + playlistName + ".xml", Encoding.UTF8);
			
				playWriter.WriteStartDocument();
				playWriter.WriteStartElement("Playlist");

				playWriter.WriteStartElement("PlaylistInfo");
				playWriter.WriteAttributeString("Name", playlistName);
				playWriter.WriteEndElement();

				foreach(AmbientSound ambientSound in m_AmbientSounds)
				{
					playWriter.WriteStartElement("SoundItem");
					playWriter.WriteAttributeString("FilePath", ambientSound.FilePath);					
					playWriter.WriteAttributeString("Frequency", ambientSound.Frequency.ToString());					
					playWriter.WriteAttributeString("Chance", ambientSound.Chance.ToString());										
					playWriter.WriteAttributeString("Loop", ambientSound.Loop.ToString());											
					playWriter.WriteAttributeString("Volume", ambientSound.Volume.ToString());											
					playWriter.WriteAttributeString("Panning", ambientSound.Panning.ToString());					
					playWriter.WriteEndElement();
				}

				// WriteFullEndElement closes Playlist with an explicit end tag even when it holds
				// no children.
				playWriter.WriteFullEndElement();
				playWriter.WriteEndDocument();

				playWriter.Flush();
				playWriter.Close();
			}
			catch(Exception)
			{
				// The file is closed, and the caller tells the user the playlist was not saved.
				if(playWriter != null)
					playWriter.Close();
				return false;
			}

			return true;
		}

		/* Frees resources held or referenced by the ApplicationManager */

		public void Kill()
		{
			try
			{
				// Sounds are stopped before the list is cleared; afterwards the buffers can no
				// longer be reached through the manager.
				StopAmbientSounds();
				m_AmbientSounds.Clear();
				m_Interface.Dispose();				
			}
			catch(Exception)
			{
			}
		}


		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{			
			ApplicationManager applicationManager = new ApplicationManager();

			// Without a working sound device and form, the process exits without running a message
			// loop.
			if(applicationManager.Initialized)
				Application.Run(applicationManager.Interface);
		}
	}

	#endregion
	
}
