using System.IO;
using System.Windows.Forms;

namespace NutsAndMilk
{
	public class ROM
	{
		string filename;

		public byte[] ROMStore { get; private set; }

		/// <summary>
		/// Asks for an .nes file and reads it. False when cancelled or when the file is no iNES image.
		/// </summary>
		public bool OpenROM()
		{
			using( OpenFileDialog dialog = new OpenFileDialog() )
			{
				dialog.Filter = "NES ROM image (*.nes)|*.nes";
				if( dialog.ShowDialog() != DialogResult.OK )
				{
					return false;
				}
				if( !ReadROM( dialog.FileName ) )
				{
					MessageBox.Show( "This file is not an iNES ROM image.", "Open", MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
				}
			}
			return true;
		}

		public bool ReadROM( string path )
		{
			byte[] data = File.ReadAllBytes( path );
			if( data.Length < 4 || data[0] != 'N' || data[1] != 'E' || data[2] != 'S' || data[3] != 0x1A )
			{
				return false;
			}
			ROMStore = data;
			filename = path;
			return true;
		}

		public void SaveROM()
		{
			File.WriteAllBytes( filename, ROMStore );
		}
	}
}
