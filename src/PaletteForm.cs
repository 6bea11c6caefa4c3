/*
 * Dialog that edits a Palettes object in place. The left panel shows the eight palettes as rows of
 * four 24-pixel squares and picks an entry by click. The right panel shows the NES colours, 16 to
 * a row. Clicking one of them writes that colour number into the picked entry straight away,
 * before OK or Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NutsAndMilk
{
	public partial class PaletteForm : Form
	{
		// Both panels draw their colours as squares of this many pixels.
		const int EntrySize = 24;
		/// <summary>
		/// The colour panel uses 20-pixel squares, so 64 colours in rows of 16 fill 320 by 80
		/// pixels.
		/// </summary>
		const int ColourSize = 20;
		const int ColourColumns = 16;

		Palettes palettes;
		/// <summary>
		/// Picked entry as palette * 4 + entry, 0 to 31, starting at palette 0 entry 0.
		/// </summary>
		int entryselect;

		public PaletteForm( Palettes palettes )
		{
			InitializeComponent();
			this.palettes = palettes;
		}

		/// <summary>
		/// One row per palette, one square per entry; the selected entry is outlined.
		/// </summary>
		private void DBP_Palettes_Paint( object sender, PaintEventArgs e )
		{
			for( int p = 0; p < Palettes.PaletteCount; p++ )
			{
				Color[] colours = palettes.GetColArray( p );
				for( int i = 0; i < 4; i++ )
				{
					using( SolidBrush brush = new SolidBrush( colours[i] ) )
					{
						e.Graphics.FillRectangle( brush, i*EntrySize, p*EntrySize, EntrySize, EntrySize );
					}
				}
			}
			using( Pen pen = new Pen( Color.Red, 2 ) )
			{
				// Inset by 1 pixel with a 2-pixel pen, the outline stays inside its square.
				e.Graphics.DrawRectangle( pen, entryselect%4*EntrySize + 1, entryselect/4*EntrySize + 1, EntrySize - 2, EntrySize - 2 );
			}
		}

		private void DBP_Palettes_MouseClick( object sender, MouseEventArgs e )
		{
			// Clicks right of the four columns or below the eighth row are ignored; (53, 149)
			// gives row 6, column 2, entry 26.
			if( e.X < 4*EntrySize && e.Y < Palettes.PaletteCount*EntrySize )
			{
				entryselect = e.Y/EntrySize*4 + e.X/EntrySize;
				DBP_Palettes.Invalidate();
			}
		}

		private void DBP_Colours_Paint( object sender, PaintEventArgs e )
		{
			for( int i = 0; i < Palettes.NESColours.Length; i++ )
			{
				using( SolidBrush brush = new SolidBrush( Palettes.NESColours[i] ) )
				{
					e.Graphics.FillRectangle( brush, i%ColourColumns*ColourSize, i/ColourColumns*ColourSize, ColourSize, ColourSize );
				}
			}
		}

		/// <summary>
		/// Gives the colour clicked to the selected entry.
		/// </summary>
		private void DBP_Colours_MouseClick( object sender, MouseEventArgs e )
		{
			// (25, 45) gives row 2, column 1, colour 33; the x check keeps a click past column 15
			// from wrapping into the next row's numbers.
			int colour = e.Y/ColourSize*ColourColumns + e.X/ColourSize;
			if( e.X < ColourColumns*ColourSize && colour < Palettes.NESColours.Length )
			{
				palettes.SetColour( entryselect/4, entryselect%4, colour );
				// Only the palette panel needs redrawing, since the colour grid never changes.
				DBP_Palettes.Invalidate();
			}
		}
	}
}
