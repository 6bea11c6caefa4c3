namespace NutsAndMilk
{
	public class Tiles
	{
		// Metatiles name CHR tiles 0 to 255.
		const int TileCount = 256;

		byte[][,] tiles = new byte[TileCount][,];

		/// <summary>
		/// Decodes the CHR tiles, which follow the 16 byte header and the PRG ROM.
		/// </summary>
		public Tiles( byte[] rom )
		{
			int chr = 16 + 16384 * rom[4];
			for( int t = 0; t < TileCount; t++ )
			{
				tiles[t] = new byte[8,8];
				for( int y = 0; y < 8; y++ )
				{
					byte plane0 = rom[chr + t*16 + y];
					byte plane1 = rom[chr + t*16 + 8 + y];
					for( int x = 0; x < 8; x++ )
					{
						// Bit 7 is the leftmost pixel.
						int bit = 7 - x;
						tiles[t][x,y] = (byte)( ( plane0 >> bit & 1 ) | ( plane1 >> bit & 1 ) << 1 );
					}
				}
			}
		}

		/// <summary>
		/// The pixel values 0 to 3 of a tile, indexed [x,y].
		/// </summary>
		public byte[,] GetTile( int index )
		{
			return tiles[index];
		}
	}
}
