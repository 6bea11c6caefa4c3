/*
 * Dialog that lists indices 0 to LevelMax - 1 and, on OK, writes the chosen index into the shared
 * LevelIndexInput.
 */
using System;
using System.Windows.Forms;

namespace NutsAndMilk
{
	public partial class LoadLevel : Form
	{
		LevelIndexInput levelin;

		public LoadLevel( LevelIndexInput levelin )
		{
			InitializeComponent();
			this.levelin = levelin;
			for( int i = 0; i < levelin.LevelMax; i++ )
			{
				Combo_Level.Items.Add( i );
			}
			// LevelMax must be at least 1, or this index is out of range.
			Combo_Level.SelectedIndex = 0;
		}

		private void Button_OK_Click( object sender, EventArgs e )
		{
			levelin.Level = Combo_Level.SelectedIndex;
			DialogResult = DialogResult.OK;
		}
	}
}
