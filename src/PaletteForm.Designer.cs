using WindowsFormsApplication;
namespace NutsAndMilk
{
	partial class PaletteForm
	{
		private void InitializeComponent()
		{
			this.DBP_Palettes = new WindowsFormsApplication.DoubleBufferPanel();
			this.DBP_Colours = new WindowsFormsApplication.DoubleBufferPanel();
			this.Button_OK = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// DBP_Palettes
			// 
			this.DBP_Palettes.Location = new System.Drawing.Point( 12, 12 );
			this.DBP_Palettes.Name = "DBP_Palettes";
			this.DBP_Palettes.Size = new System.Drawing.Size( 96, 192 );
			this.DBP_Palettes.TabIndex = 0;
			this.DBP_Palettes.Paint += new System.Windows.Forms.PaintEventHandler( this.DBP_Palettes_Paint );
			this.DBP_Palettes.MouseClick += new System.Windows.Forms.MouseEventHandler( this.DBP_Palettes_MouseClick );
			// 
			// DBP_Colours
			// 
			this.DBP_Colours.Location = new System.Drawing.Point( 120, 12 );
			this.DBP_Colours.Name = "DBP_Colours";
			this.DBP_Colours.Size = new System.Drawing.Size( 320, 80 );
			this.DBP_Colours.TabIndex = 1;
			this.DBP_Colours.Paint += new System.Windows.Forms.PaintEventHandler( this.DBP_Colours_Paint );
			this.DBP_Colours.MouseClick += new System.Windows.Forms.MouseEventHandler( this.DBP_Colours_MouseClick );
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.Location = new System.Drawing.Point( 284, 181 );
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size( 75, 23 );
			this.Button_OK.TabIndex = 2;
			this.Button_OK.Text = "OK";
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.Location = new System.Drawing.Point( 365, 181 );
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size( 75, 23 );
			this.Button_Cancel.TabIndex = 3;
			this.Button_Cancel.Text = "Cancel";
			// 
			// PaletteForm
			// 
			this.AcceptButton = this.Button_OK;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size( 452, 216 );
			this.Controls.Add( this.DBP_Palettes );
			this.Controls.Add( this.DBP_Colours );
			this.Controls.Add( this.Button_OK );
			this.Controls.Add( this.Button_Cancel );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PaletteForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Palettes";
			this.ResumeLayout( false );

		}

		private DoubleBufferPanel DBP_Palettes;
		private DoubleBufferPanel DBP_Colours;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.Button Button_Cancel;
	}
}
