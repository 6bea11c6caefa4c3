/*
 * Keeps one level's 32 palette bytes, eight palettes of four NES colour numbers, as a private copy
 * read from 0x3100 + level * 32. SetColour changes only that copy, and StorePalette writes the
 * same 32 bytes back. GetColArray maps a palette's four numbers to display colours through
 * NESColours, the table the palette dialog also draws.
 */
using System.Drawing;

namespace NutsAndMilk
{
	public class Palettes
	{
		const int PaletteAddress = 0x3100;
		public const int PaletteCount = 8;

		/// <summary>
		/// The 64 colours the NES colour numbers 0x00 to 0x3F stand for.
		/// </summary>
		public static readonly Color[] NESColours = MakeColours( new int[] {
			0x7C7C7C, 0x0000FC, 0x0000BC, 0x4428BC, 0x940084, 0xA80020, 0xA81000, 0x881400,
			0x503000, 0x007800, 0x006800, 0x005800, 0x004058, 0x000000, 0x000000, 0x000000,
			0xBCBCBC, 0x0078F8, 0x0058F8, 0x6844FC, 0xD800CC, 0xE40058, 0xF83800, 0xE45C10,
			0xAC7C00, 0x00B800, 0x00A800, 0x00A844, 0x008888, 0x000000, 0x000000, 0x000000,
			0xF8F8F8, 0x3CBCFC, 0x6888FC, 0x9878F8, 0xF878F8, 0xF85898, 0xF87858, 0xFCA044,
			0xF8B800, 0xB8F818, 0x58D854, 0x58F898, 0x00E8D8, 0x787878, 0x000000, 0x000000,
			0xFCFCFC, 0xA4E4FC, 0xB8B8F8, 0xD8B8F8, 0xF8B8F8, 0xF8A4C0, 0xF0D0B0, 0xFCE0A8,
			0xF8D878, 0xD8F878, 0xB8F8B8, 0xB8F8D8, 0x00FCFC, 0xF8D8F8, 0x000000, 0x000000 } );

		/// <summary>
		/// Kept so that StorePalette writes to the same block the constructor read.
		/// </summary>
		int levelindex;
		// 8 palettes of 4 NES colour numbers: 0-3 background, 4-7 sprites.
		byte[] colours = new byte[PaletteCount * 4];

		public Palettes( byte[] rom, int levelIndex )
		{
			levelindex = levelIndex;
			// Levels' blocks lie back to back, so level 1 starts at 0x3100 + 32.
			System.Array.Copy( rom, PaletteAddress + levelindex * colours.Length, colours, 0, colours.Length );
		}

		public Color[] GetColArray( int palette )
		{
			Color[] colarray = new Color[4];
			for( int i = 0; i < 4; i++ )
			{
				// A stored number above 63 falls outside NESColours and makes this index throw.
				colarray[i] = NESColours[colours[palette*4 + i]];
			}
			return colarray;
		}

		public void SetColour( int palette, int entry, int nescolour )
		{
			// No range check is made here: palette * 4 + entry must stay below 32, and nescolour
			// is cast to a byte unchecked.
			colours[palette*4 + entry] = (byte)nescolour;
		}

		public void StorePalette( byte[] rom )
		{
			// Only this level's 32 bytes are written; other levels' palettes are left as they are.
			System.Array.Copy( colours, 0, rom, PaletteAddress + levelindex * colours.Length, colours.Length );
		}

		static Color[] MakeColours( int[] rgb )
		{
			Color[] result = new Color[rgb.Length];
			for( int i = 0; i < rgb.Length; i++ )
			{
				// Color.FromArgb(int) reads the top byte as alpha, which is 0 for these values, so
				// alpha is forced to 255 to make the colours opaque.
				result[i] = Color.FromArgb( 255, Color.FromArgb( rgb[i] ) );
			}
			return result;
		}
	}
}
