namespace VelroVel
{
    public partial class MainScreen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MS_Main = new System.Windows.Forms.MenuStrip();
            this.MI_File = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Open_Log = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_General_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Send_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.TMR_Auto_Backup = new System.Windows.Forms.Timer(this.components);
            this.TMR_Delay_Send = new System.Windows.Forms.Timer(this.components);
            this.TMR_Read_Log = new System.Windows.Forms.Timer(this.components);
            this.LV_Fights = new System.Windows.Forms.ListView();
            this.CH_Fight = new System.Windows.Forms.ColumnHeader();
            this.CH_Opponent = new System.Windows.Forms.ColumnHeader();
            this.CH_Zone = new System.Windows.Forms.ColumnHeader();
            this.CH_Duration = new System.Windows.Forms.ColumnHeader();
            this.CH_Damage = new System.Windows.Forms.ColumnHeader();
            this.CH_DPS = new System.Windows.Forms.ColumnHeader();
            this.MS_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // MS_Main
            // 
            this.MS_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_File,
            this.MI_Options});
            this.MS_Main.Location = new System.Drawing.Point(0, 0);
            this.MS_Main.Name = "MS_Main";
            this.MS_Main.Size = new System.Drawing.Size(900, 24);
            this.MS_Main.TabIndex = 0;
            // 
            // MI_File
            // 
            this.MI_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Open_Log,
            this.MI_Exit});
            this.MI_File.Name = "MI_File";
            this.MI_File.Text = "&File";
            // 
            // MI_Open_Log
            // 
            this.MI_Open_Log.Name = "MI_Open_Log";
            this.MI_Open_Log.Text = "&Open Log...";
            this.MI_Open_Log.Click += new System.EventHandler(this.MI_Open_Log_Click);
            // 
            // MI_Exit
            // 
            this.MI_Exit.Name = "MI_Exit";
            this.MI_Exit.Text = "E&xit";
            this.MI_Exit.Click += new System.EventHandler(this.MI_Exit_Click);
            // 
            // MI_Options
            // 
            this.MI_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_General_Options,
            this.MI_Send_Options});
            this.MI_Options.Name = "MI_Options";
            this.MI_Options.Text = "&Options";
            // 
            // MI_General_Options
            // 
            this.MI_General_Options.Name = "MI_General_Options";
            this.MI_General_Options.Text = "&General Options...";
            this.MI_General_Options.Click += new System.EventHandler(this.MI_General_Options_Click);
            // 
            // MI_Send_Options
            // 
            this.MI_Send_Options.Name = "MI_Send_Options";
            this.MI_Send_Options.Text = "&Send Options...";
            this.MI_Send_Options.Click += new System.EventHandler(this.MI_Send_Options_Click);
            // 
            // TMR_Read_Log
            // 
            this.TMR_Read_Log.Interval = 1000;
            this.TMR_Read_Log.Tick += new System.EventHandler(this.TMR_Read_Log_Tick);
            // 
            // LV_Fights
            // 
            this.LV_Fights.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CH_Fight,
            this.CH_Opponent,
            this.CH_Zone,
            this.CH_Duration,
            this.CH_Damage,
            this.CH_DPS});
            this.LV_Fights.FullRowSelect = true;
            this.LV_Fights.HideSelection = false;
            this.LV_Fights.Location = new System.Drawing.Point(12, 30);
            this.LV_Fights.Name = "LV_Fights";
            this.LV_Fights.Size = new System.Drawing.Size(420, 250);
            this.LV_Fights.TabIndex = 1;
            this.LV_Fights.UseCompatibleStateImageBehavior = false;
            this.LV_Fights.View = System.Windows.Forms.View.Details;
            // 
            // CH_Fight
            // 
            this.CH_Fight.Text = "Fight";
            this.CH_Fight.Width = 40;
            // 
            // CH_Opponent
            // 
            this.CH_Opponent.Text = "Opponent";
            this.CH_Opponent.Width = 110;
            // 
            // CH_Zone
            // 
            this.CH_Zone.Text = "Zone";
            this.CH_Zone.Width = 90;
            // 
            // CH_Duration
            // 
            this.CH_Duration.Text = "Duration";
            this.CH_Duration.Width = 55;
            // 
            // CH_Damage
            // 
            this.CH_Damage.Text = "Damage";
            this.CH_Damage.Width = 65;
            // 
            // CH_DPS
            // 
            this.CH_DPS.Text = "DPS";
            this.CH_DPS.Width = 50;
            // 
            // MainScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.LV_Fights);
            this.Controls.Add(this.MS_Main);
            this.MainMenuStrip = this.MS_Main;
            this.Name = "MainScreen";
            this.Text = "VelroVel";
            this.MS_Main.ResumeLayout(false);
            this.MS_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.MenuStrip MS_Main;
        private System.Windows.Forms.ToolStripMenuItem MI_File;
        private System.Windows.Forms.ToolStripMenuItem MI_Open_Log;
        private System.Windows.Forms.ToolStripMenuItem MI_Exit;
        private System.Windows.Forms.ToolStripMenuItem MI_Options;
        private System.Windows.Forms.ToolStripMenuItem MI_General_Options;
        private System.Windows.Forms.ToolStripMenuItem MI_Send_Options;
        public System.Windows.Forms.Timer TMR_Auto_Backup;
        public System.Windows.Forms.Timer TMR_Delay_Send;
        public System.Windows.Forms.Timer TMR_Read_Log;
        public System.Windows.Forms.ListView LV_Fights;
        private System.Windows.Forms.ColumnHeader CH_Fight;
        private System.Windows.Forms.ColumnHeader CH_Opponent;
        private System.Windows.Forms.ColumnHeader CH_Zone;
        private System.Windows.Forms.ColumnHeader CH_Duration;
        private System.Windows.Forms.ColumnHeader CH_Damage;
        private System.Windows.Forms.ColumnHeader CH_DPS;
    }
}
