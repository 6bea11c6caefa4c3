using System.Collections.Generic;

namespace NutsAndMilk
{
	public class Level
	{
		const int CountAddress = 0x3000;
		const int PointerAddress = 0x3001;
		const int DataStart = 0x3B00;
		const int DataEnd = 0x4000;
		const int MaxLevels = 32;
		const int MaxRun = 64;

		// How many of sprites 4 to 8 may stand in a level; level objects 0 to 3 have none.
		static readonly int[] SpriteAllowance = { 0, 0, 0, 0, 1, 1, 4, 8, 2 };

		public int LevelX
		{
			get { return 16; }
		}

		public int LevelY
		{
			get { return 11; }
		}

		public int LevelIndex { get; private set; }
		public int TotalLevels { get; private set; }
		public int FreeSpace { get; private set; }
		public int LevelType { get; set; }
		public byte[,] LevelBytes { get; private set; }
		public byte[,] SpriteBytes { get; private set; }

		public Level( byte[] rom, int index )
		{
			LevelIndex = index;
			LevelBytes = new byte[LevelX, LevelY];
			SpriteBytes = new byte[LevelX, LevelY];

			List<byte[]> records = ReadRecords( rom );
			TotalLevels = records.Count;
			FreeSpace = DataEnd - DataStart - TotalSize( records );

			byte[] record = records[index];
			LevelType = record[0];
			int pos = 1;
			for( int cell = 0; cell < LevelX * LevelY; pos++ )
			{
				for( int run = ( record[pos] & 0x3F ) + 1; run > 0 && cell < LevelX * LevelY; run--, cell++ )
				{
					LevelBytes[cell % LevelX, cell / LevelX] = (byte)( record[pos] >> 6 );
				}
			}
			for( int i = 0; i < record[pos]; i++ )
			{
				int cell = record[pos + 2 + i*2];
				SpriteBytes[cell % LevelX, cell / LevelX] = record[pos + 1 + i*2];
			}
		}

		public int GetCurrentSize()
		{
			return Encode().Length;
		}

		/// <summary>
		/// How many more of sprite n may be placed; 0 for a level object.
		/// </summary>
		public int CountSprites( int n )
		{
			int count = SpriteAllowance[n];
			foreach( byte sprite in SpriteBytes )
			{
				if( sprite == n )
				{
					count--;
				}
			}
			return System.Math.Max( count, 0 );
		}

		/// <summary>
		/// Writes the level into its record; a level that does not fit leaves the ROM as it was.
		/// </summary>
		public void StoreLevel( byte[] rom )
		{
			List<byte[]> records = ReadRecords( rom );
			records[LevelIndex] = Encode();
			WriteRecords( rom, records );
		}

		/// <summary>
		/// Stores this level, then appends an empty level of type 0. Null when there is no room.
		/// </summary>
		public Level AddLevel( byte[] rom )
		{
			StoreLevel( rom );
			List<byte[]> records = ReadRecords( rom );
			if( records.Count >= MaxLevels )
			{
				return null;
			}
			records.Add( new byte[] { 0x00, 0x3F, 0x3F, 0x2F, 0x00 } );
			if( !WriteRecords( rom, records ) )
			{
				return null;
			}
			return new Level( rom, records.Count - 1 );
		}

		/// <summary>
		/// Takes the level out of the ROM; the only level stays.
		/// </summary>
		public void Remove( byte[] rom )
		{
			List<byte[]> records = ReadRecords( rom );
			if( records.Count > 1 )
			{
				records.RemoveAt( LevelIndex );
				WriteRecords( rom, records );
			}
		}

		/// <summary>
		/// Exchanges the records of this level and level n and returns level n, which now holds
		/// this one.
		/// </summary>
		public Level SwapLevels( byte[] rom, int n )
		{
			List<byte[]> records = ReadRecords( rom );
			byte[] record = records[n];
			records[n] = records[LevelIndex];
			records[LevelIndex] = record;
			WriteRecords( rom, records );
			return new Level( rom, n );
		}

		public void Clear()
		{
			LevelBytes = new byte[LevelX, LevelY];
			SpriteBytes = new byte[LevelX, LevelY];
		}

		/// <summary>
		/// The record: the type, the level objects as runs of object &lt;&lt; 6 | (length - 1), then the
		/// sprite count and each sprite with its cell, in the order of the cells.
		/// </summary>
		byte[] Encode()
		{
			List<byte> record = new List<byte>();
			record.Add( (byte)LevelType );
			int cells = LevelX * LevelY;
			for( int cell = 0; cell < cells; )
			{
				byte obj = LevelBytes[cell % LevelX, cell / LevelX];
				int run = 0;
				while( cell < cells && run < MaxRun && LevelBytes[cell % LevelX, cell / LevelX] == obj )
				{
					run++;
					cell++;
				}
				record.Add( (byte)( obj << 6 | ( run - 1 ) ) );
			}
			List<byte> sprites = new List<byte>();
			for( int cell = 0; cell < cells; cell++ )
			{
				if( SpriteBytes[cell % LevelX, cell / LevelX] > 0 )
				{
					sprites.Add( SpriteBytes[cell % LevelX, cell / LevelX] );
					sprites.Add( (byte)cell );
				}
			}
			record.Add( (byte)( sprites.Count / 2 ) );
			record.AddRange( sprites );
			return record.ToArray();
		}

		static List<byte[]> ReadRecords( byte[] rom )
		{
			List<byte[]> records = new List<byte[]>();
			for( int i = 0; i < rom[CountAddress]; i++ )
			{
				int start = rom[PointerAddress + i*2] | rom[PointerAddress + i*2 + 1] << 8;
				int pos = start + 1;
				for( int cells = 0; cells < 16 * 11; pos++ )
				{
					cells += ( rom[pos] & 0x3F ) + 1;
				}
				pos += 1 + rom[pos] * 2;
				byte[] record = new byte[pos - start];
				System.Array.Copy( rom, start, record, 0, record.Length );
				records.Add( record );
			}
			return records;
		}

		/// <summary>
		/// Packs the records from the start of the data area and points the level pointers at them.
		/// False, leaving the ROM as it was, when they do not fit.
		/// </summary>
		static bool WriteRecords( byte[] rom, List<byte[]> records )
		{
			if( DataStart + TotalSize( records ) > DataEnd )
			{
				return false;
			}
			rom[CountAddress] = (byte)records.Count;
			int address = DataStart;
			for( int i = 0; i < records.Count; i++ )
			{
				rom[PointerAddress + i*2] = (byte)address;
				rom[PointerAddress + i*2 + 1] = (byte)( address >> 8 );
				records[i].CopyTo( rom, address );
				address += records[i].Length;
			}
			return true;
		}

		static int TotalSize( List<byte[]> records )
		{
			int total = 0;
			foreach( byte[] record in records )
			{
				total += record.Length;
			}
			return total;
		}
	}
}
