/*
 * Runs the main editor window over a loaded ROM image: opening a ROM builds shared Tiles, Level
 * and Palettes objects from its ROMStore, and every menu action that changes level reads from or
 * writes back to that store before rebuilding the level. LoadLevelUpdate is the common refresh
 * step: it reloads palettes for the current level index, syncs the caption, level-type combo and
 * status labels, and repaints both panels. The main panel draws the level at 16 pixels per cell
 * scaled to double size, and mouse handlers map clicks back by dividing by 32. Level mode edits
 * LevelBytes with objects 0 to 3, sprite mode edits SpriteBytes with objects 4 and up, plus 0 to
 * erase.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using WindowsFormsApplication;

namespace NutsAndMilk
{
	public partial class FormMain : Form
	{
		const string version = "0.11";
		const string windowcaption = "Nuts & Milk Editor";

		enum EditMode
		{
			Level = 0,
			Sprite
		};

		ROM rom;
		Level level;
		Tiles tiles;
		Palettes palettes;

		/// <summary>
		/// Chooses which grid a main-panel click edits or samples: LevelBytes in Level mode,
		/// SpriteBytes in Sprite mode.
		/// </summary>
		EditMode editmode;
		/// <summary>
		/// Index of the selected metatile in the object panel; SetEditMode and
		/// DBP_Objects_MouseClick keep it at 0 to 3 in Level mode and at 0 or 4 and up in Sprite
		/// mode.
		/// </summary>
		int objectselect;


		public FormMain()
		{
			InitializeComponent();
		}

#region forminteraction

		private void FormMain_Load(object sender, EventArgs e)
		{
			// Menus stay disabled until a ROM is open, because the handlers use rom, level and
			// palettes without null checks.
			EnableControls(false);
		}

		private void Menu_Open_Click(object sender, EventArgs e)
		{
			ROM romin = new ROM();
			if( romin.OpenROM() )
			{
				// The ROM fields are replaced only after OpenROM succeeds, so a cancelled or
				// failed open leaves the current ROM in place.
				this.Update();
				rom = romin;
				EnableControls( true );
				objectselect = 0;
				SetEditMode( EditMode.Level );
				tiles = new Tiles( rom.ROMStore );
				level = new Level( rom.ROMStore, 0 );
				palettes = new Palettes( rom.ROMStore, level.LevelIndex );
				LoadLevelUpdate();
			}
		}

		private void Menu_Save_Click(object sender, EventArgs e)
		{
			// The level is written into the store and read back, so the reloaded level reflects
			// what was actually stored; palettes go in next, and only then is the whole image
			// written to disk.
			level.StoreLevel( rom.ROMStore );
			level = new Level( rom.ROMStore, level.LevelIndex );
			palettes.StorePalette( rom.ROMStore );
			LoadLevelUpdate();
			rom.SaveROM();
		}

		private void Menu_Exit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void Menu_OpenIndex_Click(object sender, EventArgs e)
		{
			int inlevel = PromptLevelIndex();
			if( inlevel >= 0 )
			{
				level = new Level( rom.ROMStore, inlevel );
				LoadLevelUpdate();
			}
		}

		private void Menu_OpenPrev_Click(object sender, EventArgs e)
		{
			// Edits are stored first because the next line replaces level with a fresh read from
			// the store; Math.Max keeps the index at 0 when already on the first level.
			level.StoreLevel( rom.ROMStore );
			palettes.StorePalette( rom.ROMStore );
			level = new Level( rom.ROMStore, Math.Max( level.LevelIndex-1, 0 ) );
			LoadLevelUpdate();
		}

		private void Menu_OpenNext_Click(object sender, EventArgs e)
		{
			level.StoreLevel( rom.ROMStore );
			palettes.StorePalette( rom.ROMStore );
			// Clamped to TotalLevels-1, so pressing next on the last level just reloads it.
			level = new Level( rom.ROMStore, Math.Min( level.LevelIndex+1, level.TotalLevels-1 ) );
			LoadLevelUpdate();
		}

		private void Menu_ModeLevel_Click(object sender, EventArgs e)
		{
			SetEditMode( EditMode.Level );
		}

		private void Menu_ModeSprites_Click(object sender, EventArgs e)
		{
			SetEditMode( EditMode.Sprite );
		}

		private void Menu_AddLevel_Click(object sender, EventArgs e)
		{
			palettes.StorePalette( rom.ROMStore );
			Level newlevel = level.AddLevel( rom.ROMStore );
			if( newlevel != null )
			{
				level = newlevel;
			}
			LoadLevelUpdate();
		}

		private void Menu_RemoveLevel_Click(object sender, EventArgs e)
		{
			// calculate new level index to go to after removing current one
			int lvlindex = Math.Max( Math.Min( level.LevelIndex,level.TotalLevels-2 ), 0 );
			level.Remove( rom.ROMStore );
			level = new Level( rom.ROMStore, lvlindex );
			LoadLevelUpdate();
		}

		private void Menu_Swap_Click(object sender, EventArgs e)
		{
			int inlevel = PromptLevelIndex();
			if( inlevel >= 0 )
			{
				level = level.SwapLevels( rom.ROMStore, inlevel );
				LoadLevelUpdate();
			}
		}

		private void Menu_ViewGrid_CheckedChanged(object sender, EventArgs e)
		{
			DBP_Main.Invalidate();
		}

		private void Menu_Palettes_Click(object sender, EventArgs e)
		{
			// Storing first means a cancelled dialog can be undone by reloading palettes from the
			// store, which then holds the pre-dialog colors.
			palettes.StorePalette( rom.ROMStore );
			using( PaletteForm palform = new PaletteForm( palettes ) )
			{
				palform.ShowDialog( this );
				if( palform.DialogResult != DialogResult.OK )
				{
					palettes = new Palettes( rom.ROMStore, level.LevelIndex );
				}
			}
			DBP_Main.Invalidate();
			DBP_Objects.Invalidate();
		}

		private void Menu_ClearLevel_Click(object sender, EventArgs e)
		{
			if( MessageBox.Show( "This will clear all level and sprite objects from this level.  Proceed?", "Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
			{
				level.Clear();
				palettes.StorePalette( rom.ROMStore );
				LoadLevelUpdate();
			}
		}

		private void Menu_About_Click(object sender, EventArgs e)
		{
			MessageBox.Show( "N&M editor " + version + " by Alex Sample 2008\nCredits to Chris Example and Pat Example for having some data documented", "About...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
		}

		private int PromptLevelIndex()
		{
			// Stores pending edits because every caller replaces level after a valid answer;
			// returns -1 on cancel, which the callers treat as doing nothing.
			level.StoreLevel( rom.ROMStore );
			palettes.StorePalette( rom.ROMStore );
			LevelIndexInput levelin = new LevelIndexInput();
			levelin.LevelMax = level.TotalLevels;

			using( LoadLevel prompt = new LoadLevel( levelin ) )
			{
				prompt.ShowDialog( this );

				if( prompt.DialogResult == DialogResult.OK )
				{
					return levelin.Level;
				}
			}
			return -1;
		}

		private void SetEditMode( EditMode editmodein )
		{
			switch( editmodein )
			{
				case EditMode.Level:
					editmodein = EditMode.Level;
					Status_Mode.Text = "Level mode";
					//reset the selection if a sprite was selected
					if( objectselect > 3 )
					{
						objectselect = 0;
					}
					break;
				case EditMode.Sprite:
				default:
					editmodein = EditMode.Sprite;
					Status_Mode.Text = "Sprite mode";
					if( objectselect < 4 )
					{
						objectselect = 4;
					}
					break;
			}

			editmode = editmodein;

			UpdateAvaliable();
			DBP_Objects.Invalidate();
		}

		private void EnableControls( bool isenabled )
		{
			Menu_Save.Enabled = isenabled;
			Menu_OpenIndex.Enabled = isenabled;
			Menu_OpenNext.Enabled = isenabled;
			Menu_OpenPrev.Enabled = isenabled;
			Menu_AddLevel.Enabled = isenabled;
			Menu_RemoveLevel.Enabled = isenabled;
			Combo_LevelType.Enabled = isenabled;
			Menu_ModeLevel.Enabled = isenabled;
			Menu_ModeSprites.Enabled = isenabled;
			Menu_Palettes.Enabled = isenabled;
			Menu_AddLevel.Enabled = isenabled;
			Menu_RemoveLevel.Enabled = isenabled;
			Menu_ViewGrid.Enabled = isenabled;
			Menu_Swap.Enabled = isenabled;
			Menu_ClearLevel.Enabled = isenabled;
		}

#endregion

#region drawing

		private void DBP_Main_Paint( object sender, PaintEventArgs e )
		{
			if( rom != null )
			{
				Metatiles MT = new Metatiles( rom.ROMStore, tiles, level.LevelIndex );

				// One extra 16-pixel row is reserved above and below the grid for DrawTop and
				// DrawBottom, so grid row i is drawn at y = i*16+16.
				Bitmap BM = new Bitmap( level.LevelX * 16, level.LevelY * 16 + 32 );
				Graphics G = Graphics.FromImage( BM );

				G.Clear( palettes.GetColArray(0)[0] );

				for( int i = 0; i < level.LevelY; i++ )
					for( int j = 0; j < level.LevelX; j++ )
					{
						using( Bitmap BM16 = MT.ComposeMetatile( level.LevelBytes[j,i], palettes ) )
						{
							G.DrawImage( BM16, j*16, i*16+16, 16, 16 );

						}
						if( level.SpriteBytes[j,i] > 0 )
						{
							// A sprite cell is first filled with background color 0, hiding the
							// level tile underneath before the sprite metatile is drawn.
							using( SolidBrush brush = new SolidBrush( palettes.GetColArray(0)[0] ) )
							{
								G.FillRectangle( brush, j*16, i*16+16, 16, 16 );
							}
							using( Bitmap BM16 = MT.ComposeMetatile( level.SpriteBytes[j,i], palettes ) )
							{
								G.DrawImage( BM16, j*16, i*16+16, 16, 16 );
							}
						}

					}

				using( Bitmap BM_lvltopitem = MT.DrawTop( level.LevelType, palettes ) )
				{
					G.DrawImage( BM_lvltopitem, 0, 0 );
				}

				using( Bitmap BM_lvlbottomitem = MT.DrawBottom( palettes ) )
				{
					G.DrawImage( BM_lvlbottomitem, 0, 16+level.LevelY*16 );
				}

				G.Dispose();

				e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
				// Stretching to the panel with nearest-neighbor keeps pixels sharp; the mouse code
				// assumes this gives 32 screen pixels per cell.
				e.Graphics.DrawImage( BM, 0, 0, DBP_Main.Size.Width, DBP_Main.Size.Height );

				BM.Dispose();


				if( Menu_ViewGrid.Checked )
				{
					// Lines fall every 32 pixels, one per cell; vertical lines are redrawn on each
					// row pass.
					for( int i = 0; i < DBP_Main.Size.Height/32; i++ )
					{
						for( int j = 0; j < DBP_Main.Size.Width/32; j++ )
						{
							e.Graphics.DrawLine( Pens.White, j*32-1, 2, j*32-1, DBP_Main.Size.Height );	
						}
						e.Graphics.DrawLine( Pens.White, 0, i*32-1, DBP_Main.Size.Width, i*32-1 );
					}
				}
			}
		}

		private void DBP_Objects_Paint( object sender, PaintEventArgs e )
		{
			if( rom != null )
			{
				Metatiles MT = new Metatiles( rom.ROMStore, tiles, level.LevelIndex );

				// A one-column strip of all metatiles, later drawn at double size so each object
				// takes 32 pixels of height.
				Bitmap BM = new Bitmap( 16, MT.MetaTileCount*16 );
				Graphics G = Graphics.FromImage( BM );

				G.Clear( palettes.GetColArray(0)[0] );

				for( int i = 0; i < MT.MetaTileCount; i++ )
					using( Bitmap BM16 = MT.ComposeMetatile( (byte)i, palettes ) )
					{
						G.DrawImage( BM16, 0, i*16 );
					}

				using( Pen pen = new Pen( Color.Red, 2 ) )
				{
					G.DrawRectangle( pen, 1, objectselect*16+1, 14, 14 );
				}

				G.Dispose();

				e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
				e.Graphics.DrawImage( BM, 2, 0, 32, MT.MetaTileCount*16*2 );

				BM.Dispose();
			}
		}

		private void DBP_Objects_MouseClick( object sender, MouseEventArgs e )
		{
			if( rom != null )
			{
				// Each object is 32 pixels tall on screen; a click at y = 70 selects object 2.
				int inselect = e.Y/32;

				if( editmode == EditMode.Level && inselect > 3 )
				{
					return;
				}
				// In Sprite mode only 0 is accepted from the first four slots, letting it act as
				// an eraser.
				if( editmode == EditMode.Sprite && inselect < 4 && inselect != 0 )
				{
					return;
				}

				objectselect = inselect;
				UpdateAvaliable();
				DBP_Objects.Invalidate();
			}
		}

		private void DBP_Main_MouseDown( object sender, MouseEventArgs e )
		{
			// Screen rows below 32 belong to the top strip. Example: a click at (100, 150) becomes
			// (100, 118) and then cell (3, 3).
			if( rom != null && e.Y >= 32 )
			{
				Point point = e.Location;
				point.Offset( 0, -32 );
				point.X = point.X/32;
				point.Y = point.Y/32;

				if( point.Y < level.LevelY )
				{
					if( e.Button == MouseButtons.Right )
					{
						switch( editmode )
						{
							case EditMode.Level:
								level.LevelBytes[point.X,point.Y] = (byte)objectselect;
								break;
							case EditMode.Sprite:
								//zero is always allowed
								if( level.CountSprites( objectselect ) > 0 || objectselect == 0 )
								{
									level.SpriteBytes[point.X, point.Y] = (byte)objectselect;
								}
								break;
						}
					}
					else if( e.Button == MouseButtons.Left )
					{
						switch( editmode )
						{
							case EditMode.Level:
								// Left click picks up the object under the cursor as the new
								// selection instead of painting.
								objectselect = level.LevelBytes[point.X,point.Y];
								break;
							case EditMode.Sprite:
								objectselect = level.SpriteBytes[point.X,point.Y];
								break;
						}
						DBP_Objects.Invalidate();
					}

					// Runs after either button so the available count, the map and the byte size
					// match the new state.
					UpdateAvaliable();
					DBP_Main.Invalidate();
					UpdateLevelSize();
				}
			}
		}

		private void UpdateLevelSize()
		{
			Status_LevelSize.Text = level.GetCurrentSize().ToString() + " bytes in level";
		}

		private void UpdateAvaliable()
		{
			if( editmode == EditMode.Sprite && objectselect != 0 )
			{
				Label_AvaliableSprites.Text = "Avaliable: " + level.CountSprites( objectselect ).ToString();
			}
			else
			{
				Label_AvaliableSprites.Text = "Avaliable";
			}
		}

		private void LoadLevelUpdate()
		{
			// Palettes are reloaded for the current index, so edits not stored to the ROM
			// beforehand are dropped here.
			palettes = new Palettes( rom.ROMStore, level.LevelIndex );
			this.Text = windowcaption + " Level " + level.LevelIndex;
			// Setting the index raises Combo_LevelType_SelectedIndexChanged, which writes the same
			// value back into level.LevelType.
			Combo_LevelType.SelectedIndex = level.LevelType;
			Status_FreeSpace.Text = level.FreeSpace + " bytes free";
			UpdateAvaliable();
			UpdateLevelSize();
			InvalidatePanels();
		}

		private void InvalidatePanels()
		{
			DBP_Main.Invalidate();
			DBP_Objects.Invalidate();
		}

		private void Combo_LevelType_SelectedIndexChanged( object sender, EventArgs e )
		{
			level.LevelType = Combo_LevelType.SelectedIndex;
			DBP_Main.Invalidate();
		}

#endregion
	}
}
