/*
 * Renders 16-pixel metatiles, each four 8-pixel CHR tiles taken from a per-level table of
 * five-byte entries, and the top and bottom strips, which are rows of sixteen metatile numbers
 * looked up in that same table. Tiles gives each pixel a value from 0 to 3, and Palettes turns it
 * into a colour through the palette named in byte 4 of the entry.
 */
using System.Drawing;

namespace NutsAndMilk
{
	public class Metatiles
	{
		const int MetatileAddress = 0x3500;
		const int TopAddress = 0x3AA0;
		const int BottomAddress = 0x3AF0;
		const int StripLength = 16;

		byte[] rom;
		Tiles tiles;
		int tableaddress;

		public int MetaTileCount
		{
			get { return 9; }
		}

		public Metatiles( byte[] rom, Tiles tiles, int levelIndex )
		{
			this.rom = rom;
			this.tiles = tiles;
			// Each level owns 9 entries of 5 bytes, so level 2's table starts at 0x3500 + 90.
			tableaddress = MetatileAddress + levelIndex * MetaTileCount * 5;
		}

		/// <summary>
		/// Four tiles, top-left, top-right, bottom-left, bottom-right, in the metatile's palette.
		/// </summary>
		public Bitmap ComposeMetatile( byte index, Palettes palettes )
		{
			Bitmap BM = new Bitmap( 16, 16 );
			int entry = tableaddress + index*5;
			Color[] colours = palettes.GetColArray( rom[entry+4] );
			for( int quarter = 0; quarter < 4; quarter++ )
			{
				byte[,] tile = tiles.GetTile( rom[entry+quarter] );
				for( int y = 0; y < 8; y++ )
					for( int x = 0; x < 8; x++ )
					{
						// Quarters 0 to 3 sit at x offsets 0, 8, 0, 8 and y offsets 0, 0, 8, 8, so
						// quarter 3 fills pixels 8 to 15 both ways.
						BM.SetPixel( quarter%2*8 + x, quarter/2*8 + y, colours[tile[x,y]] );
					}
			}
			return BM;
		}

		public Bitmap DrawTop( int levelType, Palettes palettes )
		{
			// Each level type has its own 16 bytes; type 3 starts at 0x3AA0 + 48.
			return DrawStrip( TopAddress + levelType*StripLength, palettes );
		}

		public Bitmap DrawBottom( Palettes palettes )
		{
			return DrawStrip( BottomAddress, palettes );
		}

		Bitmap DrawStrip( int address, Palettes palettes )
		{
			Bitmap BM = new Bitmap( StripLength*16, 16 );
			using( Graphics G = Graphics.FromImage( BM ) )
			{
				for( int i = 0; i < StripLength; i++ )
				{
					// Each metatile bitmap is disposed as soon as it has been copied into the
					// strip.
					using( Bitmap BM16 = ComposeMetatile( rom[address+i], palettes ) )
					{
						G.DrawImage( BM16, i*16, 0, 16, 16 );
					}
				}
			}
			return BM;
		}
	}
}
