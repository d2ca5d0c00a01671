// Stand-in for Managed DirectX's DirectSound, which needs Windows and a sound device.
// It holds only the members Ambient Sounds calls: a buffer loads only a RIFF/WAVE file,
// keeps its volume and pan, and writes to standard output what the device would play.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
	public enum CooperativeLevel
	{
		Normal = 1,
		Priority = 2,
		WritePrimary = 4
	}

	[Flags]
	public enum BufferPlayFlags
	{
		Default = 0,
		Looping = 1
	}

	public class Device
	{
		public void SetCooperativeLevel(Control owner, CooperativeLevel level)
		{
		}
	}

	public class BufferDescription
	{
		public bool ControlVolume;
		public bool ControlPan;
		public bool ControlFrequency;
		public bool StickyFocus;
		public bool GlobalFocus;
	}

	public class Buffer
	{
		private string m_FilePath;
		private bool m_Playing;

		protected Buffer(string filePath)
		{
			m_FilePath = filePath;
		}

		public int Volume { get; set; }

		public int Pan { get; set; }

		public void Play(int priority, BufferPlayFlags flags)
		{
			m_Playing = true;
			Console.WriteLine("DirectSound: " + ((flags & BufferPlayFlags.Looping) != 0 ? "play looping " : "play ") + m_FilePath);
		}

		public void Stop()
		{
			if(m_Playing)
				Console.WriteLine("DirectSound: stop " + m_FilePath);

			m_Playing = false;
		}
	}

	public class SecondaryBuffer : Buffer
	{
		public SecondaryBuffer(string fileName, BufferDescription description, Device parent) : base(fileName)
		{
			byte[] header = new byte[12];

			using(FileStream file = File.OpenRead(fileName))
			{
				if(file.Read(header, 0, 12) < 12 || Encoding.ASCII.GetString(header, 0, 4) != "RIFF" || Encoding.ASCII.GetString(header, 8, 4) != "WAVE")
					throw new ArgumentException("Not a wave file: " + fileName);
			}
		}
	}
}
