namespace NutsAndMilk
{
	partial class LoadLevel
	{
		private void InitializeComponent()
		{
			this.Label_Level = new System.Windows.Forms.Label();
			this.Combo_Level = new System.Windows.Forms.ComboBox();
			this.Button_OK = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Label_Level
			// 
			this.Label_Level.Location = new System.Drawing.Point( 12, 9 );
			this.Label_Level.Name = "Label_Level";
			this.Label_Level.Size = new System.Drawing.Size( 160, 20 );
			this.Label_Level.TabIndex = 0;
			this.Label_Level.Text = "Level index:";
			// 
			// Combo_Level
			// 
			this.Combo_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Combo_Level.Location = new System.Drawing.Point( 12, 32 );
			this.Combo_Level.Name = "Combo_Level";
			this.Combo_Level.Size = new System.Drawing.Size( 160, 20 );
			this.Combo_Level.TabIndex = 1;
			// 
			// Button_OK
			// 
			this.Button_OK.Location = new System.Drawing.Point( 12, 62 );
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size( 75, 23 );
			this.Button_OK.TabIndex = 2;
			this.Button_OK.Text = "OK";
			this.Button_OK.Click += new System.EventHandler( this.Button_OK_Click );
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.Location = new System.Drawing.Point( 97, 62 );
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size( 75, 23 );
			this.Button_Cancel.TabIndex = 3;
			this.Button_Cancel.Text = "Cancel";
			// 
			// LoadLevel
			// 
			this.AcceptButton = this.Button_OK;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size( 184, 97 );
			this.Controls.Add( this.Label_Level );
			this.Controls.Add( this.Combo_Level );
			this.Controls.Add( this.Button_OK );
			this.Controls.Add( this.Button_Cancel );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoadLevel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Level index";
			this.ResumeLayout( false );

		}

		private System.Windows.Forms.Label Label_Level;
		private System.Windows.Forms.ComboBox Combo_Level;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.Button Button_Cancel;
	}
}
