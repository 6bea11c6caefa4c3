using WindowsFormsApplication;
namespace NutsAndMilk
{
	partial class FormMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormMain ) );
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Open = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Save = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_Exit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_ViewGrid = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_ModeLevel = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_ModeSprites = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_Palettes = new System.Windows.Forms.ToolStripMenuItem();
			this.levelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_OpenIndex = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_OpenPrev = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_OpenNext = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_AddLevel = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_RemoveLevel = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_About = new System.Windows.Forms.ToolStripMenuItem();
			this.Status = new System.Windows.Forms.StatusStrip();
			this.Status_Mode = new System.Windows.Forms.ToolStripStatusLabel();
			this.Status_LevelSize = new System.Windows.Forms.ToolStripStatusLabel();
			this.Status_FreeSpace = new System.Windows.Forms.ToolStripStatusLabel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Label_AvaliableSprites = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.Combo_LevelType = new System.Windows.Forms.ComboBox();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.Menu_ClearLevel = new System.Windows.Forms.ToolStripMenuItem();
			this.DBP_Main = new WindowsFormsApplication.DoubleBufferPanel();
			this.DBP_Objects = new WindowsFormsApplication.DoubleBufferPanel();
			this.Menu_Swap = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.Status.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItem1,
            this.levelToolStripMenuItem,
            this.aboutToolStripMenuItem} );
			this.menuStrip1.Location = new System.Drawing.Point( 0, 0 );
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size( 639, 24 );
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Open,
            this.Menu_Save,
            this.toolStripSeparator1,
            this.Menu_Exit} );
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size( 35, 20 );
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// Menu_Open
			// 
			this.Menu_Open.Name = "Menu_Open";
			this.Menu_Open.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.Menu_Open.Size = new System.Drawing.Size( 151, 22 );
			this.Menu_Open.Text = "&Open";
			this.Menu_Open.Click += new System.EventHandler( this.Menu_Open_Click );
			// 
			// Menu_Save
			// 
			this.Menu_Save.Name = "Menu_Save";
			this.Menu_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.Menu_Save.Size = new System.Drawing.Size( 151, 22 );
			this.Menu_Save.Text = "&Save";
			this.Menu_Save.Click += new System.EventHandler( this.Menu_Save_Click );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 148, 6 );
			// 
			// Menu_Exit
			// 
			this.Menu_Exit.Name = "Menu_Exit";
			this.Menu_Exit.Size = new System.Drawing.Size( 151, 22 );
			this.Menu_Exit.Text = "&Exit";
			this.Menu_Exit.Click += new System.EventHandler( this.Menu_Exit_Click );
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_ViewGrid} );
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size( 41, 20 );
			this.toolStripMenuItem2.Text = "&View";
			// 
			// Menu_ViewGrid
			// 
			this.Menu_ViewGrid.CheckOnClick = true;
			this.Menu_ViewGrid.Name = "Menu_ViewGrid";
			this.Menu_ViewGrid.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
			this.Menu_ViewGrid.Size = new System.Drawing.Size( 143, 22 );
			this.Menu_ViewGrid.Text = "&Grid";
			this.Menu_ViewGrid.CheckedChanged += new System.EventHandler( this.Menu_ViewGrid_CheckedChanged );
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_ModeLevel,
            this.Menu_ModeSprites,
            this.toolStripSeparator4,
            this.Menu_Palettes} );
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size( 51, 20 );
			this.toolStripMenuItem1.Text = "&Modify";
			// 
			// Menu_ModeLevel
			// 
			this.Menu_ModeLevel.Name = "Menu_ModeLevel";
			this.Menu_ModeLevel.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.Menu_ModeLevel.Size = new System.Drawing.Size( 143, 22 );
			this.Menu_ModeLevel.Text = "&Level";
			this.Menu_ModeLevel.Click += new System.EventHandler( this.Menu_ModeLevel_Click );
			// 
			// Menu_ModeSprites
			// 
			this.Menu_ModeSprites.Name = "Menu_ModeSprites";
			this.Menu_ModeSprites.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.Menu_ModeSprites.Size = new System.Drawing.Size( 143, 22 );
			this.Menu_ModeSprites.Text = "&Sprites";
			this.Menu_ModeSprites.Click += new System.EventHandler( this.Menu_ModeSprites_Click );
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size( 140, 6 );
			// 
			// Menu_Palettes
			// 
			this.Menu_Palettes.Name = "Menu_Palettes";
			this.Menu_Palettes.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.Menu_Palettes.Size = new System.Drawing.Size( 143, 22 );
			this.Menu_Palettes.Text = "&Palettes";
			this.Menu_Palettes.Click += new System.EventHandler( this.Menu_Palettes_Click );
			// 
			// levelToolStripMenuItem
			// 
			this.levelToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_OpenIndex,
            this.toolStripSeparator2,
            this.Menu_OpenPrev,
            this.Menu_OpenNext,
            this.toolStripSeparator3,
            this.Menu_AddLevel,
            this.Menu_RemoveLevel,
            this.Menu_Swap,
            this.toolStripSeparator5,
            this.Menu_ClearLevel} );
			this.levelToolStripMenuItem.Name = "levelToolStripMenuItem";
			this.levelToolStripMenuItem.Size = new System.Drawing.Size( 44, 20 );
			this.levelToolStripMenuItem.Text = "&Level";
			// 
			// Menu_OpenIndex
			// 
			this.Menu_OpenIndex.Name = "Menu_OpenIndex";
			this.Menu_OpenIndex.ShortcutKeys = System.Windows.Forms.Keys.F10;
			this.Menu_OpenIndex.Size = new System.Drawing.Size( 196, 22 );
			this.Menu_OpenIndex.Text = "&Open index";
			this.Menu_OpenIndex.Click += new System.EventHandler( this.Menu_OpenIndex_Click );
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size( 193, 6 );
			// 
			// Menu_OpenPrev
			// 
			this.Menu_OpenPrev.Name = "Menu_OpenPrev";
			this.Menu_OpenPrev.ShortcutKeys = System.Windows.Forms.Keys.F11;
			this.Menu_OpenPrev.Size = new System.Drawing.Size( 196, 22 );
			this.Menu_OpenPrev.Text = "Open &previous";
			this.Menu_OpenPrev.Click += new System.EventHandler( this.Menu_OpenPrev_Click );
			// 
			// Menu_OpenNext
			// 
			this.Menu_OpenNext.Name = "Menu_OpenNext";
			this.Menu_OpenNext.ShortcutKeys = System.Windows.Forms.Keys.F12;
			this.Menu_OpenNext.Size = new System.Drawing.Size( 196, 22 );
			this.Menu_OpenNext.Text = "Open &next";
			this.Menu_OpenNext.Click += new System.EventHandler( this.Menu_OpenNext_Click );
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size( 193, 6 );
			// 
			// Menu_AddLevel
			// 
			this.Menu_AddLevel.Name = "Menu_AddLevel";
			this.Menu_AddLevel.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Insert;
			this.Menu_AddLevel.Size = new System.Drawing.Size( 196, 22 );
			this.Menu_AddLevel.Text = "&Add level";
			this.Menu_AddLevel.Click += new System.EventHandler( this.Menu_AddLevel_Click );
			// 
			// Menu_RemoveLevel
			// 
			this.Menu_RemoveLevel.Name = "Menu_RemoveLevel";
			this.Menu_RemoveLevel.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete;
			this.Menu_RemoveLevel.Size = new System.Drawing.Size( 196, 22 );
			this.Menu_RemoveLevel.Text = "&Remove level";
			this.Menu_RemoveLevel.Click += new System.EventHandler( this.Menu_RemoveLevel_Click );
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Menu_About} );
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size( 40, 20 );
			this.aboutToolStripMenuItem.Text = "&Help";
			// 
			// Menu_About
			// 
			this.Menu_About.Name = "Menu_About";
			this.Menu_About.Size = new System.Drawing.Size( 114, 22 );
			this.Menu_About.Text = "&About";
			this.Menu_About.Click += new System.EventHandler( this.Menu_About_Click );
			// 
			// Status
			// 
			this.Status.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Status_Mode,
            this.Status_LevelSize,
            this.Status_FreeSpace} );
			this.Status.Location = new System.Drawing.Point( 0, 461 );
			this.Status.Name = "Status";
			this.Status.Size = new System.Drawing.Size( 639, 22 );
			this.Status.SizingGrip = false;
			this.Status.TabIndex = 2;
			this.Status.Text = "Status";
			// 
			// Status_Mode
			// 
			this.Status_Mode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.Status_Mode.Name = "Status_Mode";
			this.Status_Mode.Size = new System.Drawing.Size( 23, 17 );
			this.Status_Mode.Text = "...";
			// 
			// Status_LevelSize
			// 
			this.Status_LevelSize.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.Status_LevelSize.Name = "Status_LevelSize";
			this.Status_LevelSize.Size = new System.Drawing.Size( 23, 17 );
			this.Status_LevelSize.Text = "...";
			// 
			// Status_FreeSpace
			// 
			this.Status_FreeSpace.Name = "Status_FreeSpace";
			this.Status_FreeSpace.Size = new System.Drawing.Size( 19, 17 );
			this.Status_FreeSpace.Text = "...";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.Label_AvaliableSprites );
			this.groupBox2.Controls.Add( this.DBP_Objects );
			this.groupBox2.Location = new System.Drawing.Point( 537, 27 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 89, 363 );
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Objects";
			// 
			// Label_AvaliableSprites
			// 
			this.Label_AvaliableSprites.Location = new System.Drawing.Point( 6, 347 );
			this.Label_AvaliableSprites.Name = "Label_AvaliableSprites";
			this.Label_AvaliableSprites.Size = new System.Drawing.Size( 77, 14 );
			this.Label_AvaliableSprites.TabIndex = 1;
			this.Label_AvaliableSprites.Text = "...";
			this.Label_AvaliableSprites.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add( this.Combo_LevelType );
			this.groupBox3.Location = new System.Drawing.Point( 537, 396 );
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size( 89, 53 );
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Level type";
			// 
			// Combo_LevelType
			// 
			this.Combo_LevelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Combo_LevelType.FormattingEnabled = true;
			this.Combo_LevelType.Items.AddRange( new object[] {
            "Standard",
            "Bonus 1",
            "Bonus 2",
            "Bonus 3",
            "Bonus 4"} );
			this.Combo_LevelType.Location = new System.Drawing.Point( 6, 19 );
			this.Combo_LevelType.Name = "Combo_LevelType";
			this.Combo_LevelType.Size = new System.Drawing.Size( 77, 21 );
			this.Combo_LevelType.TabIndex = 0;
			this.Combo_LevelType.SelectedIndexChanged += new System.EventHandler( this.Combo_LevelType_SelectedIndexChanged );
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size( 193, 6 );
			// 
			// Menu_ClearLevel
			// 
			this.Menu_ClearLevel.Name = "Menu_ClearLevel";
			this.Menu_ClearLevel.Size = new System.Drawing.Size( 196, 22 );
			this.Menu_ClearLevel.Text = "&Clear level";
			this.Menu_ClearLevel.Click += new System.EventHandler( this.Menu_ClearLevel_Click );
			// 
			// DBP_Main
			// 
			this.DBP_Main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DBP_Main.Location = new System.Drawing.Point( 12, 33 );
			this.DBP_Main.Margin = new System.Windows.Forms.Padding( 10 );
			this.DBP_Main.Name = "DBP_Main";
			this.DBP_Main.Size = new System.Drawing.Size( 512, 416 );
			this.DBP_Main.TabIndex = 2;
			this.DBP_Main.Paint += new System.Windows.Forms.PaintEventHandler( this.DBP_Main_Paint );
			this.DBP_Main.MouseDown += new System.Windows.Forms.MouseEventHandler( this.DBP_Main_MouseDown );
			// 
			// DBP_Objects
			// 
			this.DBP_Objects.Location = new System.Drawing.Point( 28, 19 );
			this.DBP_Objects.Name = "DBP_Objects";
			this.DBP_Objects.Size = new System.Drawing.Size( 32, 288 );
			this.DBP_Objects.TabIndex = 0;
			this.DBP_Objects.Paint += new System.Windows.Forms.PaintEventHandler( this.DBP_Objects_Paint );
			this.DBP_Objects.MouseClick += new System.Windows.Forms.MouseEventHandler( this.DBP_Objects_MouseClick );
			// 
			// Menu_Swap
			// 
			this.Menu_Swap.Name = "Menu_Swap";
			this.Menu_Swap.Size = new System.Drawing.Size( 196, 22 );
			this.Menu_Swap.Text = "&Swap level";
			this.Menu_Swap.Click += new System.EventHandler( this.Menu_Swap_Click );
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size( 639, 483 );
			this.Controls.Add( this.DBP_Main );
			this.Controls.Add( this.groupBox3 );
			this.Controls.Add( this.groupBox2 );
			this.Controls.Add( this.Status );
			this.Controls.Add( this.menuStrip1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject( "$this.Icon" )));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.Text = "Nuts & Milk Editor";
			this.Load += new System.EventHandler( this.FormMain_Load );
			this.menuStrip1.ResumeLayout( false );
			this.menuStrip1.PerformLayout();
			this.Status.ResumeLayout( false );
			this.Status.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.groupBox3.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Menu_Open;
		private System.Windows.Forms.ToolStripMenuItem Menu_Save;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem Menu_Exit;
		private System.Windows.Forms.ToolStripMenuItem levelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Menu_OpenIndex;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem Menu_OpenNext;
		private System.Windows.Forms.ToolStripMenuItem Menu_OpenPrev;
		private System.Windows.Forms.StatusStrip Status;
		private System.Windows.Forms.GroupBox groupBox2;
		private DoubleBufferPanel DBP_Objects;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem Menu_AddLevel;
		private System.Windows.Forms.ToolStripMenuItem Menu_RemoveLevel;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox Combo_LevelType;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Menu_About;
		private DoubleBufferPanel DBP_Main;
		private System.Windows.Forms.ToolStripStatusLabel Status_FreeSpace;
		private System.Windows.Forms.ToolStripMenuItem Menu_ModeLevel;
		private System.Windows.Forms.ToolStripMenuItem Menu_ModeSprites;
		private System.Windows.Forms.ToolStripStatusLabel Status_Mode;
		private System.Windows.Forms.Label Label_AvaliableSprites;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem Menu_ViewGrid;
		private System.Windows.Forms.ToolStripStatusLabel Status_LevelSize;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem Menu_Palettes;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem Menu_ClearLevel;
		private System.Windows.Forms.ToolStripMenuItem Menu_Swap;
	}
}
