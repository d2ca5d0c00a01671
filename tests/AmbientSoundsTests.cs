using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Song.AmbientSounds.Tests
{
	public class AmbientSoundsTests : IDisposable
	{
		/// <summary>
		/// A fresh folder per test instance, so tests never share wave files and Dispose can delete
		/// it whole.
		/// </summary>
		private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "ambient-sounds-" + Guid.NewGuid().ToString("N"));
		private readonly StringWriter m_Output = new StringWriter();
		private readonly TextWriter m_ConsoleOut = Console.Out;
		private readonly List<ApplicationManager> m_Managers = new List<ApplicationManager>();

		public AmbientSoundsTests()
		{
			Directory.CreateDirectory(m_Folder);
			// The stub buffers report play and stop on Console.Out, so the tests read them from
			// this writer. Dispose restores the old writer, since Console is process-wide.
			Console.SetOut(m_Output);
		}

		public void Dispose()
		{
			// Each started manager is killed before its sound files are deleted.
			foreach(ApplicationManager manager in m_Managers)
				manager.Kill();

			Console.SetOut(m_ConsoleOut);
			Directory.Delete(m_Folder, true);
		}

		/* Writes a small RIFF/WAVE file of 8-bit mono samples */
		private string Wave(string name)
		{
			string path = Path.Combine(m_Folder, name);

			using(BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write(Encoding.ASCII.GetBytes("RIFF"));
				// RIFF size after this field: 4 for "WAVE", 8 + 16 for the fmt chunk, 8 + 4 for
				// the data chunk, 40 in all.
				writer.Write(40);
				writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
				writer.Write(16);
				writer.Write((short)1);
				writer.Write((short)1);
				writer.Write(8000);
				// Byte rate = 8000 samples/s × 1 channel × 1 byte = 8000. The block align of 1
				// follows from the same 1 channel × 1 byte.
				writer.Write(8000);
				writer.Write((short)1);
				writer.Write((short)8);
				writer.Write(Encoding.ASCII.GetBytes("data"));
				writer.Write(4);
				// 8-bit PCM is unsigned, so 128 is the midpoint and these four bytes make a tiny
				// wave around it.
				writer.Write(new byte[] { 128, 160, 128, 96 });
			}

			return path;
		}

		/* Starts the manager as Main does and shows its window, with the given sounds as rows */
		private ApplicationManager Start(params string[] sounds)
		{
			ApplicationManager manager = new ApplicationManager();
			Assert.True(manager.Initialized);
			m_Managers.Add(manager);
			manager.Interface.Show();

			foreach(string sound in sounds)
				manager.AddAmbientSound(sound);

			// Add Sound refreshes the window after its file dialog, which a test can't answer.
			typeof(Interface).GetMethod("RefreshSoundList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager.Interface, null);
			return manager;
		}

		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches nested controls too. It throws IndexOutOfRangeException if no control has
			// that name.
			return (T)parent.Controls.Find(name, true)[0];
		}

		private static AmbientSound Row(ApplicationManager manager, int index)
		{
			return (AmbientSound)manager.AmbientSounds[index];
		}

		/* Runs the message loop until a timer after the given time does what is asked */
		private static void RunUntil(int milliseconds, Action action, Action run)
		{
			// This is the Windows Forms timer, which ticks only while run pumps messages. The
			// action must end that loop, or run never returns.
			Timer timer = new Timer();
			timer.Interval = milliseconds;
			// The timer is stopped before the action, so the action runs once even if it pumps
			// messages.
			timer.Tick += delegate { timer.Stop(); action(); };
			timer.Start();
			run();
			timer.Dispose();
		}

		[Fact]
		public void StartMakesFolderWindowDeviceAndEmptyList()
		{
			ApplicationManager manager = Start();

			Assert.True(Directory.Exists(manager.PlaylistDirectory));
			Assert.Equal("Ambient Sounds", manager.Interface.Text);
			Assert.NotNull(manager.SoundDevice);
			Assert.Empty(manager.AmbientSounds);
		}

		[Fact]
		public void AddSoundMakesCollapsedRowAndSkipsFileThatIsNotWave()
		{
			string notWave = Path.Combine(m_Folder, "notes.wav");
			File.WriteAllText(notWave, "not a wave file");

			ApplicationManager manager = Start(Wave("rain.wav"), notWave);
			AmbientSound row = Row(manager, 0);

			Assert.Single(manager.AmbientSounds);
			Assert.Single(Find<Panel>(manager.Interface, "pnlSoundContainer").Controls);
			// 23 is the collapsed height, one button high. Clicking the file link toggles the row
			// to the full designer height of 127.
			Assert.Equal(23, row.Height);
			Assert.EndsWith("rain.wav", Find<LinkLabel>(row, "lblFilePath").Text);
			Assert.Equal(-1000, row.Volume);
			Assert.Equal(-1000, Find<TrackBar>(row, "barVolume").Value);
			// Defaults for a new row: Frequency 1, Chance 100, Loop 0.
			Assert.Equal(new[] { 1, 100, 0 }, new[] { row.Frequency, row.Chance, row.Loop });
			Assert.True(Find<CheckBox>(row, "chkActive").Checked && row.Active);

			manager.StopAmbientSounds();
		}

		[Fact]
		public void RowControlsExpandAndSetTheSound()
		{
			AmbientSound row = Row(Start(Wave("rain.wav")), 0);
			LinkLabel link = Find<LinkLabel>(row, "lblFilePath");
			MethodInfo linkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);

			// LinkLabel offers no public way to raise LinkClicked, so the protected OnLinkClicked
			// is invoked.
			linkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
			Assert.Equal(127, row.Height);
			linkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
			Assert.Equal(23, row.Height);

			Find<CheckBox>(row, "chkActive").Checked = false;
			Find<TrackBar>(row, "barVolume").Value = -10000;
			Find<TrackBar>(row, "barPanning").Value = 10000;

			Assert.False(row.Active);
			Assert.Equal(-10000, row.SoundBuffer.Volume);
			Assert.Equal(10000, row.SoundBuffer.Pan);
		}

		[Fact]
		public void TextThatIsNotANumberRevertsToTheLastValue()
		{
			AmbientSound row = Row(Start(Wave("rain.wav")), 0);

			foreach(string name in new[] { "txtFrequency", "txtChance", "txtLoop" })
			{
				TextBox box = Find<TextBox>(row, name);
				// A valid number is set first, so the non-numeric text has a last value to revert
				// to.
				box.Text = "7";
				box.Text = "often";
				Assert.Equal("7", box.Text);
			}

			Assert.Equal(new[] { 7, 7, 7 }, new[] { row.Frequency, row.Chance, row.Loop });
		}

		[Fact]
		public void PresetFillsFrequencyChanceAndLoop()
		{
			AmbientSound row = Row(Start(Wave("rain.wav")), 0);
			ComboBox presets = Find<ComboBox>(row, "cboPresets");
			// A non-zero Tick shows that choosing a preset resets it to 0.
			row.Tick = 5;

			Assert.Equal(new object[] { "Immediate one-shot", "Immediate loop", "Loop every 30 seconds", "Loop every minute", "Loop every five minutes", "Fast and frequent", "Regular", "Long and infrequent", "Rare" }, presets.Items.Cast<object>());
			// Index 6 is "Regular": Frequency 30, Chance 50, Loop 1.
			presets.SelectedIndex = 6;

			Assert.Equal(new[] { 30, 50, 1, 0 }, new[] { row.Frequency, row.Chance, row.Loop, row.Tick });
			Assert.Equal("50", Find<TextBox>(row, "txtChance").Text);
		}

		[Fact]
		public void PlayAndStopPreviewTheSound()
		{
			string rain = Wave("rain.wav");
			AmbientSound row = Row(Start(rain), 0);

			Find<Button>(row, "btnPlay").PerformClick();
			Find<Button>(row, "btnStop").PerformClick();

			// "\r" is dropped because WriteLine ends lines with "\r\n" on Windows.
			Assert.Equal("DirectSound: play " + rain + "\nDirectSound: stop " + rain + "\n", m_Output.ToString().Replace("\r", ""));
		}

		[Fact]
		public void RemoveStopsTheSoundAndTakesItOff()
		{
			string rain = Wave("rain.wav");
			ApplicationManager manager = Start(rain, Wave("bird.wav"));
			AmbientSound row = Row(manager, 0);

			Find<Button>(row, "btnPlay").PerformClick();
			Find<Button>(row, "btnRemove").PerformClick();

			Assert.Contains("DirectSound: stop " + rain, m_Output.ToString());
			Assert.DoesNotContain(row, manager.AmbientSounds.ToArray());
			Assert.Single(Find<Panel>(manager.Interface, "pnlSoundContainer").Controls);
		}

		[Fact]
		public void ClearAllEmptiesTheListAndNewAlsoTheName()
		{
			ApplicationManager manager = Start(Wave("rain.wav"), Wave("bird.wav"));
			TextBox name = Find<TextBox>(manager.Interface, "txtPlaylistName");
			Panel panel = Find<Panel>(manager.Interface, "pnlSoundContainer");
			name.Text = "Evening";

			Find<Button>(manager.Interface, "btnClearAll").PerformClick();
			Assert.Empty(manager.AmbientSounds);
			Assert.Empty(panel.Controls);
			Assert.Equal("Evening", name.Text);

			manager.AddAmbientSound(Wave("wind.wav"));
			Find<Button>(manager.Interface, "btnNewPlaylist").PerformClick();
			Assert.Empty(manager.AmbientSounds);
			Assert.Equal("", name.Text);
		}

		[Fact]
		public void StartPlaysActiveSoundsOnTheirScheduleUntilStop()
		{
			string rain = Wave("rain.wav"), bird = Wave("bird.wav"), wind = Wave("wind.wav");
			ApplicationManager manager = Start();
			Button start = Find<Button>(manager.Interface, "btnStart"), stop = Find<Button>(manager.Interface, "btnStop");

			// Start is ignored on an empty list.
			start.PerformClick();
			Assert.False(stop.Enabled);

			manager.AddAmbientSound(rain);
			manager.AddAmbientSound(bird);
			manager.AddAmbientSound(wind);
			Row(manager, 1).Active = false;
			// The loop is due at the first second, and is stopped a second later.
			Row(manager, 2).Frequency = 3;
			Row(manager, 2).Tick = 2;
			Row(manager, 2).Loop = 1;

			string whileRunning = null;
			bool startEnabled = true;
			// The timer fires after 2.5 s. That covers the loop starting at the first second and
			// stopping a second later.
			RunUntil(2500, delegate
			{
				whileRunning = m_Output.ToString().Replace("\r", "");
				startEnabled = start.Enabled;
				stop.PerformClick();
			}, start.PerformClick);

			Assert.False(startEnabled);
			Assert.Contains("DirectSound: play " + rain + "\n", whileRunning);
			Assert.DoesNotContain(bird, whileRunning);
			int looping = whileRunning.IndexOf("DirectSound: play looping " + wind + "\n");
			Assert.True(looping >= 0 && whileRunning.IndexOf("DirectSound: stop " + wind + "\n") > looping);
			// LastChance holds the last roll as text, from 1 to 100. A row that is not active
			// keeps "".
			Assert.InRange(int.Parse(Row(manager, 0).LastChance), 1, 100);
			Assert.Equal("", Row(manager, 1).LastChance);
			// The upper bound allows a slow message loop.
			Assert.InRange(manager.RunningTime.TotalSeconds, 2, 10);
			Assert.Equal("Last Running Time: " + manager.RunningTime, Find<Label>(manager.Interface, "lblRunningTime").Text);
			Assert.True(start.Enabled && !stop.Enabled);
		}

		[Fact]
		public void SavedPlaylistLoadsBackWithEveryValueAndItsName()
		{
			string rain = Wave("rain.wav"), bird = Wave("bird.wav");
			ApplicationManager manager = Start(bird, rain);
			AmbientSound row = Row(manager, 1);
			row.Frequency = 30;
			row.Chance = 50;
			row.Loop = 2;
			row.Volume = -2000;
			row.Panning = 1500;
			string name = "Test " + Guid.NewGuid().ToString("N");

			// A name that is no file name in the folder fails, and says so.
			Assert.False(manager.SavePlaylist("Rain/" + name));
			// The GUID keeps the file from overwriting a real playlist in the shared folder. The
			// file is deleted after loading.
			Assert.True(manager.SavePlaylist(name));
			// A sound file that no longer loads is skipped, as Add Sound skips it.
			File.WriteAllText(bird, "not a wave file");
			ApplicationManager loaded = Start();
			// PlaylistDirectory is joined without a separator, so it must already end in one.
			loaded.LoadPlaylist(manager.PlaylistDirectory + name + ".xml");
			File.Delete(manager.PlaylistDirectory + name + ".xml");

			Assert.Equal(name, loaded.CurrentPlaylist);
			Assert.Single(loaded.AmbientSounds);
			row = Row(loaded, 0);
			Assert.Equal(rain, row.FilePath);
			Assert.Equal(new[] { 30, 50, 2, -2000, 1500 }, new[] { row.Frequency, row.Chance, row.Loop, row.Volume, row.Panning });
		}

		[Fact]
		public void PlaylistWithNonNumericAttributeKeepsTheSoundsBeforeIt()
		{
			string playlist = Path.Combine(m_Folder, "broken.xml");
			string item = "<SoundItem FilePath=\"{0}\" Frequency=\"1\" Chance=\"{1}\" Loop=\"0\" Volume=\"0\" Panning=\"0\" />";
			// The bad Chance on the second item stops the load, so the valid third item is not
			// loaded either.
			File.WriteAllText(playlist, "<Playlist><PlaylistInfo Name=\"Broken\" />"
				+ string.Format(item, Wave("rain.wav"), "100") + string.Format(item, Wave("bird.wav"), "often")
				+ string.Format(item, Wave("wind.wav"), "100") + "</Playlist>");
			ApplicationManager manager = Start();

			manager.LoadPlaylist(playlist);

			Assert.Equal("Broken", manager.CurrentPlaylist);
			Assert.Single(manager.AmbientSounds);
			Assert.EndsWith("rain.wav", Row(manager, 0).FilePath);
		}

		[Fact]
		public void ExitOrClosingTheWindowStopsTheSoundsAndEndsTheProgram()
		{
			string rain = Wave("rain.wav");
			ApplicationManager manager = Start(rain);
			Find<Button>(Row(manager, 0), "btnPlay").PerformClick();

			// Exit is clicked from inside Application.Run, because closing and disposing the
			// window needs a running message loop.
			RunUntil(100, Find<Button>(manager.Interface, "btnExit").PerformClick, delegate { Application.Run(manager.Interface); });

			// The stop must be the last thing written.
			Assert.EndsWith("DirectSound: stop " + rain, m_Output.ToString().Trim());
			Assert.Empty(manager.AmbientSounds);
			Assert.True(manager.Interface.IsDisposed);

			ApplicationManager closed = Start();
			RunUntil(100, closed.Interface.Close, delegate { Application.Run(closed.Interface); });
			Assert.True(closed.Interface.IsDisposed);
		}
	}
}
