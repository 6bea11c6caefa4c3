/*
 * Tests the editor with xUnit against a ROM image built in memory and written to temporary files.
 * Many tests drive FormMain without showing it: reflection sets and reads its private fields and
 * calls its private handlers directly with made-up mouse and paint arguments. Pixels are then
 * compared with colours worked out from the image's patterns. Other tests call Level, Palettes,
 * Metatiles and the dialogs directly. Test parallelisation is switched off for the assembly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace NutsAndMilk.Tests
{
	public class EditorTests
	{
		/// <summary>
		/// Every reflected member must be a private instance one; static or public members are not
		/// found with these flags.
		/// </summary>
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// A ROM image laid out as ROM-LAYOUT.md says, with three levels: 0 empty; 1 of type 1, its
		/// first row object 1, sprite 4 in cell 20 and sprite 6 in cell 40; 2 of type 2, object 3 in
		/// its first cell and sprite 7 in cell 100. CHR tile t is solid in pixel value t % 4, metatile
		/// m of every level is tile m in palette m % 8, and entry i of palette p of level L is NES colour
		/// (L*32 + p*4 + i) % 64. The top strip of type t alternates metatiles t and t+1; the bottom
		/// strip is metatile 7.
		/// </summary>
		static byte[] Image()
		{
			// 24592 bytes is a 16-byte header, 16384 bytes of PRG (byte 4 = 1) and 8192 of CHR
			// (byte 5 = 1), so Tiles finds CHR at 16400.
			byte[] rom = new byte[24592];
			new byte[] { (byte)'N', (byte)'E', (byte)'S', 0x1A, 1, 1 }.CopyTo( rom, 0 );
			for( int t = 0; t < 256; t++ )
				for( int y = 0; y < 8; y++ )
				{
					// Plane 0 is all ones for odd t and plane 1 when bit 1 of t is set, so tile 6
					// is solid in value 2.
					rom[16400 + t*16 + y] = (byte)( ( t & 1 ) * 0xFF );
					rom[16408 + t*16 + y] = (byte)( ( t >> 1 & 1 ) * 0xFF );
				}
			for( int i = 0; i < 32*32; i++ )
				rom[0x3100 + i] = (byte)( i % 64 );
			for( int level = 0; level < 32; level++ )
				for( int m = 0; m < 9; m++ )
					new byte[] { (byte)m, (byte)m, (byte)m, (byte)m, (byte)( m % 8 ) }.CopyTo( rom, 0x3500 + level*45 + m*5 );
			for( int i = 0; i < 5*16; i++ )
				rom[0x3AA0 + i] = (byte)( i/16 + i%2 );
			for( int i = 0; i < 16; i++ )
				rom[0x3AF0 + i] = 7;
			// Count 3, then the little-endian pointers 0x3B00, 0x3B05 and 0x3B0F, the starts of
			// the 5-, 10- and 8-byte records below, 23 bytes in all.
			new byte[] { 3, 0x00, 0x3B, 0x05, 0x3B, 0x0F, 0x3B }.CopyTo( rom, 0x3000 );
			// In level 1, 0x4F is object 1 for 16 cells, then 64 + 64 + 32 cells of object 0; in
			// level 2, 0xC0 is object 3 for one cell, then 64 + 64 + 47.
			new byte[] { 0x00, 0x3F, 0x3F, 0x2F, 0x00,
				0x01, 0x4F, 0x3F, 0x3F, 0x1F, 0x02, 4, 20, 6, 40,
				0x02, 0xC0, 0x3F, 0x3F, 0x2E, 0x01, 7, 100 }.CopyTo( rom, 0x3B00 );
			return rom;
		}

		static string WriteImage( byte[] rom )
		{
			string path = Path.GetTempFileName();
			File.WriteAllBytes( path, rom );
			return path;
		}

		/// <summary>
		/// The main form as Menu_Open_Click leaves it, with the file given instead of asked for.
		/// </summary>
		static FormMain Open( string path )
		{
			FormMain form = new FormMain();
			ROM rom = new ROM();
			// The image starts with the iNES signature, so the header check passes.
			Assert.True( rom.ReadROM( path ) );
			Set( form, "rom", rom );
			Set( form, "tiles", new Tiles( rom.ROMStore ) );
			Set( form, "level", new Level( rom.ROMStore, 0 ) );
			Call( form, "LoadLevelUpdate" );
			return form;
		}

		static T Get<T>( object o, string name )
		{
			// A renamed field makes GetField return null, so the test fails with a
			// NullReferenceException and not a clear message.
			return (T)o.GetType().GetField( name, Private ).GetValue( o );
		}

		static void Set( object o, string name, object value )
		{
			o.GetType().GetField( name, Private ).SetValue( o, value );
		}

		static void Call( object o, string name, params object[] args )
		{
			// Invoke wraps any exception the handler throws in a TargetInvocationException.
			o.GetType().GetMethod( name, Private ).Invoke( o, args );
		}

		static void Raise( object o, string handler )
		{
			// The sender is null and the arguments are EventArgs.Empty, which suits handlers whose
			// second parameter is EventArgs.
			Call( o, handler, null, EventArgs.Empty );
		}

		static string Text( object o, string control )
		{
			// dynamic lets one helper read Text from both labels and status strip items, which
			// declare it on unrelated base types.
			return ( (dynamic)o.GetType().GetField( control, Private ).GetValue( o ) ).Text;
		}

		static void Click( object o, string handler, int x, int y, MouseButtons button = MouseButtons.Left )
		{
			Call( o, handler, null, new MouseEventArgs( button, 1, x, y, 0 ) );
		}

		static void MapClick( FormMain form, MouseButtons button, int x, int y )
		{
			// Uses the centre pixel of a 32-pixel cell, with rows starting 32 pixels down, as Cell
			// does; cell (3, 1) is pixel (112, 80).
			Click( form, "DBP_Main_MouseDown", x*32 + 16, y*32 + 48, button );
		}

		static void SelectObject( FormMain form, int index )
		{
			// One 32-pixel slot per index; index 7 clicks (16, 240).
			Click( form, "DBP_Objects_MouseClick", 16, index*32 + 16 );
		}

		static Bitmap PaintMap( FormMain form )
		{
			// 512 by 416 is 16 cells of 32 across and 13 rows: the top strip, 11 level rows and
			// the bottom strip.
			Bitmap map = new Bitmap( 512, 416 );
			using( Graphics g = Graphics.FromImage( map ) )
			{
				Call( form, "DBP_Main_Paint", null, new PaintEventArgs( g, new Rectangle( 0, 0, 512, 416 ) ) );
			}
			return map;
		}

		/// <summary>
		/// The colour painted in map cell (x, y); row -1 is the top strip, row 11 the bottom strip.
		/// </summary>
		static int Cell( Bitmap map, int x, int y )
		{
			// Row -1 lands at y 16 and row 11 at y 400, the middle of each strip.
			return map.GetPixel( x*32 + 16, y*32 + 48 ).ToArgb();
		}

		static int Expected( int level, int metatile )
		{
			// Metatile m is solid tile m, value m % 4, in palette m % 8, so level 1 with metatile
			// 6 gives NES colour (32 + 24 + 2) % 64 = 58.
			return Palettes.NESColours[( level*32 + metatile%8*4 + metatile%4 ) % 64].ToArgb();
		}

		[Fact]
		public void StartEnablesOnlyOpenExitAndAbout()
		{
			using( FormMain form = new FormMain() )
			{
				Raise( form, "FormMain_Load" );
				foreach( string item in new[] { "Menu_Open", "Menu_Exit", "Menu_About" } )
					Assert.True( Get<ToolStripMenuItem>( form, item ).Enabled );
				foreach( string item in new[] { "Menu_Save", "Menu_ViewGrid", "Menu_ModeLevel", "Menu_ModeSprites", "Menu_Palettes",
					"Menu_OpenIndex", "Menu_OpenPrev", "Menu_OpenNext", "Menu_AddLevel", "Menu_RemoveLevel", "Menu_Swap", "Menu_ClearLevel" } )
					Assert.False( Get<ToolStripMenuItem>( form, item ).Enabled );
				Assert.False( Get<ComboBox>( form, "Combo_LevelType" ).Enabled );
			}
		}

		[Fact]
		public void OpenShowsLevelZeroAndRefusesOtherFiles()
		{
			using( FormMain form = Open( WriteImage( Image() ) ) )
			{
				Assert.EndsWith( "Level 0", form.Text );
				Assert.Equal( "5 bytes in level", Text( form, "Status_LevelSize" ) );
				// 1280 bytes of data area less the 23 bytes of the three records.
				Assert.Equal( "1257 bytes free", Text( form, "Status_FreeSpace" ) );
				Assert.Equal( 0, Get<ComboBox>( form, "Combo_LevelType" ).SelectedIndex );
			}
			string text = Path.GetTempFileName();
			File.WriteAllText( text, "not a ROM image" );
			Assert.False( new ROM().ReadROM( text ) );
		}

		[Fact]
		public void MapAndStripsShowTheLevelsOwnTilesInItsOwnColours()
		{
			using( FormMain form = Open( WriteImage( Image() ) ) )
			{
				Raise( form, "Menu_OpenNext_Click" );
				Bitmap map = PaintMap( form );
				// Row 0 of level 1 is object 1. Cells 20 and 40 are (4, 1) and (8, 2), where
				// sprites 4 and 6 stand and are drawn as metatiles 4 and 6.
				Assert.Equal( Expected( 1, 1 ), Cell( map, 5, 0 ) );
				Assert.Equal( Expected( 1, 0 ), Cell( map, 5, 2 ) );
				Assert.Equal( Expected( 1, 4 ), Cell( map, 4, 1 ) );
				Assert.Equal( Expected( 1, 6 ), Cell( map, 8, 2 ) );
				// Type 1's top strip alternates metatiles 1 and 2.
				Assert.Equal( Expected( 1, 1 ), Cell( map, 0, -1 ) );
				Assert.Equal( Expected( 1, 2 ), Cell( map, 1, -1 ) );
				Assert.Equal( Expected( 1, 7 ), Cell( map, 0, 11 ) );
			}
		}

		[Fact]
		public void MetatileDrawsItsFourTilesInOrderInItsPalette()
		{
			byte[] rom = Image();
			// Row 0 of tile 9 has plane 0 bit 7 and plane 1 bit 6: pixel values 1, 2, 0 from the left.
			rom[16400 + 9*16] = 0x80;
			rom[16408 + 9*16] = 0x40;
			// Metatile 1 of level 0, at 0x3500 + 5, becomes tiles 9, 1, 2, 3 in palette 5; tiles 1
			// to 3 are solid, so (8, 0), (0, 8) and (8, 8) read entries 1, 2 and 3.
			new byte[] { 9, 1, 2, 3, 5 }.CopyTo( rom, 0x3500 + 5 );
			using( Bitmap metatile = new Metatiles( rom, new Tiles( rom ), 0 ).ComposeMetatile( 1, new Palettes( rom, 0 ) ) )
			{
				// Palette 5 of level 0 holds NES colours 20 to 23.
				Assert.Equal( Palettes.NESColours[21], metatile.GetPixel( 0, 0 ) );
				Assert.Equal( Palettes.NESColours[22], metatile.GetPixel( 1, 0 ) );
				Assert.Equal( Palettes.NESColours[20], metatile.GetPixel( 2, 0 ) );
				Assert.Equal( Palettes.NESColours[21], metatile.GetPixel( 8, 0 ) );
				Assert.Equal( Palettes.NESColours[22], metatile.GetPixel( 0, 8 ) );
				Assert.Equal( Palettes.NESColours[23], metatile.GetPixel( 8, 8 ) );
			}
		}

		[Fact]
		public void SaveRewritesTheFileWithTheLevelAndItsPalettes()
		{
			string path = WriteImage( Image() );
			using( FormMain form = Open( path ) )
			{
				SelectObject( form, 2 );
				// A right click places object 2 in cell 19. Runs of 19, 1 and 156 cells make level
				// 0 grow from 5 to 7 bytes, which moves levels 1 and 2 up by 2.
				MapClick( form, MouseButtons.Right, 3, 1 );
				Get<Palettes>( form, "palettes" ).SetColour( 0, 1, 0x21 );
				Raise( form, "Menu_Save_Click" );
			}
			byte[] saved = File.ReadAllBytes( path );
			Assert.Equal( 2, new Level( saved, 0 ).LevelBytes[3,1] );
			Assert.Equal( 0x21, saved[0x3101] );
			// Cell 100 is (4, 6); this checks that level 2 still reads after being moved.
			Assert.Equal( 7, new Level( saved, 2 ).SpriteBytes[4,6] );
		}

		[Fact]
		public void ExitClosesTheWindow()
		{
			FormMain form = new FormMain();
			// Show gives the handler a shown, modeless form, and such a form is disposed when it
			// closes.
			form.Show();
			Raise( form, "Menu_Exit_Click" );
			Assert.True( form.IsDisposed );
		}

		[Fact]
		public void GridLinesShowOnlyWhenChecked()
		{
			using( FormMain form = Open( WriteImage( Image() ) ) )
			{
				// x 31 is the last pixel column of cell 0 and y 100 lies in row 2, where a
				// vertical grid line falls.
				Assert.NotEqual( Color.White.ToArgb(), PaintMap( form ).GetPixel( 31, 100 ).ToArgb() );
				Get<ToolStripMenuItem>( form, "Menu_ViewGrid" ).Checked = true;
				Assert.Equal( Color.White.ToArgb(), PaintMap( form ).GetPixel( 31, 100 ).ToArgb() );
			}
		}

		[Fact]
		public void EditModesShowInTheStatusBarAndLimitTheSelection()
		{
			using( FormMain form = Open( WriteImage( Image() ) ) )
			{
				// Sprite mode keeps the selection within 4 to 8 and level mode within 0 to 3.
				// Switching mode moves a selection outside the range to the first value of the
				// range, and a click outside it is ignored.
				SelectObject( form, 3 );
				Raise( form, "Menu_ModeSprites_Click" );
				Assert.Equal( "Sprite mode", Text( form, "Status_Mode" ) );
				Assert.Equal( 4, Get<int>( form, "objectselect" ) );
				SelectObject( form, 2 );
				Assert.Equal( 4, Get<int>( form, "objectselect" ) );
				SelectObject( form, 7 );
				Raise( form, "Menu_ModeLevel_Click" );
				Assert.Equal( "Level mode", Text( form, "Status_Mode" ) );
				Assert.Equal( 0, Get<int>( form, "objectselect" ) );
				SelectObject( form, 5 );
				Assert.Equal( 0, Get<int>( form, "objectselect" ) );
			}
		}

		[Fact]
		public void PaletteDialogGivesTheClickedColourToTheSelectedEntry()
		{
			byte[] rom = Image();
			Palettes palettes = new Palettes( rom, 1 );
			using( PaletteForm dialog = new PaletteForm( palettes ) )
			{
				// (53, 149) is palette 6, entry 2; (25, 45) is colour 2 * 16 + 1 = 0x21.
				Click( dialog, "DBP_Palettes_MouseClick", 2*24 + 5, 6*24 + 5 );
				Click( dialog, "DBP_Colours_MouseClick", 1*20 + 5, 2*20 + 5 );
			}
			Assert.Equal( Palettes.NESColours[0x21], palettes.GetColArray( 6 )[2] );
			palettes.StorePalette( rom );
			Assert.Equal( 0x21, rom[0x3100 + 32 + 6*4 + 2] );
			// Entry 1 keeps its image value, 32 + 24 + 1 = 57.
			Assert.Equal( 32 + 6*4 + 1, rom[0x3100 + 32 + 6*4 + 1] );
		}

		[Fact]
		public void LevelIndexPromptGivesTheChosenIndexOnOK()
		{
			LevelIndexInput levelin = new LevelIndexInput();
			levelin.LevelMax = 3;
			using( LoadLevel prompt = new LoadLevel( levelin ) )
			{
				ComboBox combo = Get<ComboBox>( prompt, "Combo_Level" );
				Assert.Equal( 3, combo.Items.Count );
				combo.SelectedIndex = 2;
				Raise( prompt, "Button_OK_Click" );
				Assert.Equal( DialogResult.OK, prompt.DialogResult );
			}
			Assert.Equal( 2, levelin.Level );
		}

		[Fact]
		public void OpenPreviousAndNextStopAtTheEndsAndKeepEdits()
		{
			using( FormMain form = Open( WriteImage( Image() ) ) )
			{
				SelectObject( form, 2 );
				MapClick( form, MouseButtons.Right, 3, 1 );
				// Only two steps lead forward from level 0, so the third Next and the third Prev
				// must do nothing. The object placed before leaving must still be there on return.
				for( int i = 0; i < 3; i++ )
					Raise( form, "Menu_OpenNext_Click" );
				Assert.EndsWith( "Level 2", form.Text );
				for( int i = 0; i < 3; i++ )
					Raise( form, "Menu_OpenPrev_Click" );
				Assert.EndsWith( "Level 0", form.Text );
				Assert.Equal( 2, Get<Level>( form, "level" ).LevelBytes[3,1] );
			}
		}

		[Fact]
		public void AddLevelAppendsAnEmptyLevelAndKeepsPaletteEdits()
		{
			using( FormMain form = Open( WriteImage( Image() ) ) )
			{
				Get<Palettes>( form, "palettes" ).SetColour( 0, 1, 0x21 );
				Raise( form, "Menu_AddLevel_Click" );
				Assert.EndsWith( "Level 3", form.Text );
				Assert.Equal( "5 bytes in level", Text( form, "Status_LevelSize" ) );
				// The new record takes 5 bytes: 1257 - 5 = 1252.
				Assert.Equal( "1252 bytes free", Text( form, "Status_FreeSpace" ) );
				for( int i = 0; i < 3; i++ )
					Raise( form, "Menu_OpenPrev_Click" );
				// The palette change to level 0 survives adding a level and moving back.
				Assert.Equal( Palettes.NESColours[0x21], Get<Palettes>( form, "palettes" ).GetColArray( 0 )[1] );
			}
		}

		[Fact]
		public void RemoveLevelTakesTheLevelOutButLeavesTheOnlyLevel()
		{
			using( FormMain form = Open( WriteImage( Image() ) ) )
			{
				Raise( form, "Menu_OpenNext_Click" );
				Raise( form, "Menu_RemoveLevel_Click" );
				// Level 2 moves down to index 1, so the form shows index 1 with type 2.
				Assert.EndsWith( "Level 1", form.Text );
				Assert.Equal( 2, Get<Level>( form, "level" ).TotalLevels );
				Assert.Equal( 2, Get<Level>( form, "level" ).LevelType );
				Raise( form, "Menu_RemoveLevel_Click" );
				// The first call removes level 1; the second finds a single level and keeps it.
				Raise( form, "Menu_RemoveLevel_Click" );
				Assert.EndsWith( "Level 0", form.Text );
				Assert.Equal( 1, Get<Level>( form, "level" ).TotalLevels );
			}
		}

		[Fact]
		public void SwapExchangesTheRecordsOfTwoLevels()
		{
			byte[] rom = Image();
			Level moved = new Level( rom, 0 ).SwapLevels( rom, 2 );
			Assert.Equal( 2, moved.LevelIndex );
			Assert.Equal( 0, moved.LevelType );
			// Level 1 is unchanged even though its record now starts at 0x3B08, after the 8-byte
			// record of the old level 2.
			Assert.Equal( 2, new Level( rom, 0 ).LevelType );
			Assert.Equal( 7, new Level( rom, 0 ).SpriteBytes[4,6] );
			Assert.Equal( 4, new Level( rom, 1 ).SpriteBytes[4,1] );
		}

		[Fact]
		public void ClearEmptiesTheLevel()
		{
			Level level = new Level( Image(), 2 );
			level.Clear();
			// The type stays 2; the type byte, three runs of object 0 and a zero sprite count make
			// 5 bytes.
			Assert.Equal( 5, level.GetCurrentSize() );
			Assert.Equal( 0, level.LevelBytes[0,0] );
			Assert.Equal( 8, level.CountSprites( 7 ) );
		}

		[Fact]
		public void MapClicksPlaceAndPickUpObjectsAndSpritesWithinTheirAllowance()
		{
			using( FormMain form = Open( WriteImage( Image() ) ) )
			{
				Level level = Get<Level>( form, "level" );
				SelectObject( form, 1 );
				MapClick( form, MouseButtons.Right, 5, 5 );
				Assert.Equal( 1, level.LevelBytes[5,5] );
				// Object 1 in cell 85 splits the zero cells into 85 and 90, stored as 64 + 21 and
				// 64 + 26. The type, five runs and the count then make 7 bytes.
				Assert.Equal( "7 bytes in level", Text( form, "Status_LevelSize" ) );
				SelectObject( form, 0 );
				MapClick( form, MouseButtons.Left, 5, 5 );
				// A left click picks up the object under the cursor as the selection.
				Assert.Equal( 1, Get<int>( form, "objectselect" ) );

				Raise( form, "Menu_ModeSprites_Click" );
				// Sprite mode selects sprite 4, whose allowance is 1, so the second placement is
				// refused.
				MapClick( form, MouseButtons.Right, 1, 1 );
				MapClick( form, MouseButtons.Right, 2, 2 );
				Assert.Equal( 4, level.SpriteBytes[1,1] );
				Assert.Equal( 0, level.SpriteBytes[2,2] );
				Assert.Equal( "Avaliable: 0", Text( form, "Label_AvaliableSprites" ) );
				SelectObject( form, 0 );
				MapClick( form, MouseButtons.Left, 1, 1 );
				// Object 0 cannot be chosen in sprite mode, so the selection must still be sprite
				// 4.
				Assert.Equal( 4, Get<int>( form, "objectselect" ) );
			}
		}

		[Fact]
		public void ObjectColumnShowsHowManyOfASpriteRemain()
		{
			using( FormMain form = Open( WriteImage( Image() ) ) )
			{
				Raise( form, "Menu_OpenNext_Click" );
				Raise( form, "Menu_ModeSprites_Click" );
				SelectObject( form, 6 );
				Assert.Equal( 6, Get<int>( form, "objectselect" ) );
				// Sprite 6 is allowed 4 times, and level 1 has one, in cell 40.
				Assert.Equal( "Avaliable: 3", Text( form, "Label_AvaliableSprites" ) );
			}
		}

		[Fact]
		public void LevelTypeBoxSetsTheTypeAndRedrawsTheTopStrip()
		{
			using( FormMain form = Open( WriteImage( Image() ) ) )
			{
				Get<ComboBox>( form, "Combo_LevelType" ).SelectedIndex = 3;
				Assert.Equal( 3, Get<Level>( form, "level" ).LevelType );
				Bitmap map = PaintMap( form );
				// Type 3's top strip starts with metatiles 3 and 4, in level 0's colours.
				Assert.Equal( Expected( 0, 3 ), Cell( map, 0, -1 ) );
				Assert.Equal( Expected( 0, 4 ), Cell( map, 1, -1 ) );
			}
		}

		[Fact]
		public void RecordsHoldRunsOfAtMost64CellsAndSpritesInCellOrder()
		{
			byte[] rom = Image();
			Level level = new Level( rom, 0 );
			for( int y = 0; y < level.LevelY; y++ )
				for( int x = 0; x < level.LevelX; x++ )
					level.LevelBytes[x,y] = 3;
			level.SpriteBytes[15,10] = 8;
			level.SpriteBytes[2,0] = 5;
			level.LevelType = 4;
			level.StoreLevel( rom );
			// 176 cells of object 3 give runs of 64, 64 and 48: 0xFF, 0xFF and 0xC0 | 47. Sprites
			// follow in cell order, cell 2 before cell 175, whatever order they were set in.
			Assert.Equal( new byte[] { 4, 0xFF, 0xFF, 0xEF, 2, 5, 2, 8, 175 }, rom.Skip( 0x3B00 ).Take( 9 ) );
			Level stored = new Level( rom, 0 );
			Assert.Equal( 3, stored.LevelBytes[15,10] );
			Assert.Equal( 8, stored.SpriteBytes[15,10] );
			// Level 1 is now read from 0x3B09, after the 9-byte record.
			Assert.Equal( 1, new Level( rom, 1 ).LevelBytes[15,0] );
		}

		[Fact]
		public void SpriteAllowancesCountDownAndLevelObjectsHaveNone()
		{
			Level level = new Level( Image(), 1 );
			// Level 1 holds one sprite 4 and one sprite 6, taking 1 off allowances of 1 and 4.
			Assert.Equal( new[] { 0, 0, 0, 0, 0, 1, 3, 8, 2 }, Enumerable.Range( 0, 9 ).Select( level.CountSprites ) );
		}

		[Fact]
		public void LevelsThatDoNotFitAreNotStoredOrAdded()
		{
			byte[] rom = Image();
			Level level = new Level( rom, 0 );
			// A checkerboard is a run a cell, a record of 178 bytes; seven of them leave 11 bytes free.
			for( int i = 0; i < 8; i++ )
			{
				for( int cell = 0; cell < 176; cell++ )
					level.LevelBytes[cell % 16, cell / 16] = (byte)( cell % 2 );
				// Each pass stores a 178-byte level in place of a 5-byte one and appends a 5-byte
				// one, so seven passes use 23 + 7 * 178 = 1269 bytes, with the empty level 9 last.
				if( i < 7 )
					level = level.AddLevel( rom );
			}
			byte[] before = (byte[])rom.Clone();
			// Growing level 9 from 5 to 178 bytes needs 173 bytes, more than are free, so nothing
			// is written.
			level.StoreLevel( rom );
			Assert.Equal( before, rom );

			// Level 9 still holds its empty 5-byte record, and the two adds bring the total to
			// 1279.
			Level last = new Level( rom, 9 ).AddLevel( rom ).AddLevel( rom );
			Assert.Equal( 1, last.FreeSpace );
			// A third empty level needs 5 bytes with only 1 left.
			Assert.Null( last.AddLevel( rom ) );
			Assert.Equal( 12, new Level( rom, 0 ).TotalLevels );

			rom = Image();
			Level added = new Level( rom, 0 );
			for( int i = 3; i < 32; i++ )
				added = added.AddLevel( rom );
			Assert.Null( added.AddLevel( rom ) );
			Assert.Equal( 32, new Level( rom, 0 ).TotalLevels );
		}
	}
}
