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
            this.MI_Export_Spreadsheet = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Export_Fight_Summary = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Export_Tank_Details = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Fight = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Combine_Fights = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Combine_Players = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Send_To_EQ = new System.Windows.Forms.ToolStripMenuItem();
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
            this.LV_Players = new System.Windows.Forms.ListView();
            this.L_View = new System.Windows.Forms.Label();
            this.DD_View = new System.Windows.Forms.ComboBox();
            this.L_Detail = new System.Windows.Forms.Label();
            this.DD_Detail = new System.Windows.Forms.ComboBox();
            this.L_Interval = new System.Windows.Forms.Label();
            this.TB_Interval = new System.Windows.Forms.TextBox();
            this.CB_Combine_Pets = new System.Windows.Forms.CheckBox();
            this.LV_Details = new System.Windows.Forms.ListView();
            this.MS_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // MS_Main
            // 
            this.MS_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_File,
            this.MI_Fight,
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
            this.MI_Export_Spreadsheet,
            this.MI_Export_Fight_Summary,
            this.MI_Export_Tank_Details,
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
            // MI_Export_Spreadsheet
            // 
            this.MI_Export_Spreadsheet.Name = "MI_Export_Spreadsheet";
            this.MI_Export_Spreadsheet.Text = "Export &Spreadsheet...";
            this.MI_Export_Spreadsheet.Click += new System.EventHandler(this.MI_Export_Spreadsheet_Click);
            // 
            // MI_Export_Fight_Summary
            // 
            this.MI_Export_Fight_Summary.Name = "MI_Export_Fight_Summary";
            this.MI_Export_Fight_Summary.Text = "Export Fight S&ummary...";
            this.MI_Export_Fight_Summary.Click += new System.EventHandler(this.MI_Export_Fight_Summary_Click);
            // 
            // MI_Export_Tank_Details
            // 
            this.MI_Export_Tank_Details.Name = "MI_Export_Tank_Details";
            this.MI_Export_Tank_Details.Text = "Export &Tank Details...";
            this.MI_Export_Tank_Details.Click += new System.EventHandler(this.MI_Export_Tank_Details_Click);
            // 
            // MI_Exit
            // 
            this.MI_Exit.Name = "MI_Exit";
            this.MI_Exit.Text = "E&xit";
            this.MI_Exit.Click += new System.EventHandler(this.MI_Exit_Click);
            // 
            // MI_Fight
            // 
            this.MI_Fight.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Combine_Fights,
            this.MI_Combine_Players,
            this.MI_Send_To_EQ});
            this.MI_Fight.Name = "MI_Fight";
            this.MI_Fight.Text = "F&ight";
            // 
            // MI_Combine_Fights
            // 
            this.MI_Combine_Fights.Name = "MI_Combine_Fights";
            this.MI_Combine_Fights.Text = "Combine Selected &Fights";
            this.MI_Combine_Fights.Click += new System.EventHandler(this.MI_Combine_Fights_Click);
            // 
            // MI_Combine_Players
            // 
            this.MI_Combine_Players.Name = "MI_Combine_Players";
            this.MI_Combine_Players.Text = "Combine Selected &Players";
            this.MI_Combine_Players.Click += new System.EventHandler(this.MI_Combine_Players_Click);
            // 
            // MI_Send_To_EQ
            // 
            this.MI_Send_To_EQ.Name = "MI_Send_To_EQ";
            this.MI_Send_To_EQ.Text = "&Send to EQ";
            this.MI_Send_To_EQ.Click += new System.EventHandler(this.MI_Send_To_EQ_Click);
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
            // TMR_Auto_Backup
            // 
            this.TMR_Auto_Backup.Tick += new System.EventHandler(this.TMR_Auto_Backup_Tick);
            // 
            // TMR_Delay_Send
            // 
            this.TMR_Delay_Send.Tick += new System.EventHandler(this.TMR_Delay_Send_Tick);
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
            this.LV_Fights.SelectedIndexChanged += new System.EventHandler(this.LV_Fights_SelectedIndexChanged);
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
            // LV_Players
            // 
            this.LV_Players.HideSelection = false;
            this.LV_Players.Location = new System.Drawing.Point(12, 290);
            this.LV_Players.Name = "LV_Players";
            this.LV_Players.Size = new System.Drawing.Size(420, 298);
            this.LV_Players.TabIndex = 2;
            this.LV_Players.UseCompatibleStateImageBehavior = false;
            this.LV_Players.View = System.Windows.Forms.View.List;
            this.LV_Players.SelectedIndexChanged += new System.EventHandler(this.LV_Players_SelectedIndexChanged);
            // 
            // L_View
            // 
            this.L_View.AutoSize = true;
            this.L_View.Location = new System.Drawing.Point(444, 33);
            this.L_View.Name = "L_View";
            this.L_View.Size = new System.Drawing.Size(30, 13);
            this.L_View.Text = "View";
            // 
            // DD_View
            // 
            this.DD_View.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_View.Items.AddRange(new object[] {
            "Overview",
            "Attack Types",
            "Attack Types by Crit",
            "DoTs",
            "DoT Spells",
            "DoT Ticks",
            "Tanking",
            "Tanking Overview",
            "Tanking Hits",
            "Damage Analysis",
            "Casters",
            "Spells Cast",
            "Spells by Time",
            "Heals Done",
            "Heals Received",
            "Heals over Time",
            "Crit Damage Mod",
            "Live DPS",
            "Live Tanking",
            "Damage per Second",
            "Damage Taken per Second",
            "Heals per Second",
            "Hit Sizes",
            "Hit Sizes Taken"});
            this.DD_View.Location = new System.Drawing.Point(480, 30);
            this.DD_View.Name = "DD_View";
            this.DD_View.Size = new System.Drawing.Size(170, 21);
            this.DD_View.TabIndex = 3;
            this.DD_View.SelectedIndexChanged += new System.EventHandler(this.DD_View_SelectedIndexChanged);
            // 
            // L_Detail
            // 
            this.L_Detail.AutoSize = true;
            this.L_Detail.Location = new System.Drawing.Point(660, 33);
            this.L_Detail.Name = "L_Detail";
            this.L_Detail.Size = new System.Drawing.Size(34, 13);
            this.L_Detail.Text = "Detail";
            // 
            // DD_Detail
            // 
            this.DD_Detail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Detail.Location = new System.Drawing.Point(700, 30);
            this.DD_Detail.Name = "DD_Detail";
            this.DD_Detail.Size = new System.Drawing.Size(188, 21);
            this.DD_Detail.TabIndex = 4;
            this.DD_Detail.SelectedIndexChanged += new System.EventHandler(this.Detail_Changed);
            // 
            // L_Interval
            // 
            this.L_Interval.AutoSize = true;
            this.L_Interval.Location = new System.Drawing.Point(444, 63);
            this.L_Interval.Name = "L_Interval";
            this.L_Interval.Size = new System.Drawing.Size(90, 13);
            this.L_Interval.Text = "Interval (seconds)";
            // 
            // TB_Interval
            // 
            this.TB_Interval.Location = new System.Drawing.Point(540, 60);
            this.TB_Interval.Name = "TB_Interval";
            this.TB_Interval.Size = new System.Drawing.Size(50, 20);
            this.TB_Interval.TabIndex = 5;
            this.TB_Interval.Text = "10";
            this.TB_Interval.TextChanged += new System.EventHandler(this.Detail_Changed);
            // 
            // CB_Combine_Pets
            // 
            this.CB_Combine_Pets.AutoSize = true;
            this.CB_Combine_Pets.Location = new System.Drawing.Point(610, 62);
            this.CB_Combine_Pets.Name = "CB_Combine_Pets";
            this.CB_Combine_Pets.Size = new System.Drawing.Size(92, 17);
            this.CB_Combine_Pets.TabIndex = 6;
            this.CB_Combine_Pets.Text = "Combine pets";
            this.CB_Combine_Pets.UseVisualStyleBackColor = true;
            this.CB_Combine_Pets.CheckedChanged += new System.EventHandler(this.Detail_Changed);
            // 
            // LV_Details
            // 
            this.LV_Details.FullRowSelect = true;
            this.LV_Details.GridLines = true;
            this.LV_Details.Location = new System.Drawing.Point(444, 90);
            this.LV_Details.Name = "LV_Details";
            this.LV_Details.Size = new System.Drawing.Size(444, 498);
            this.LV_Details.TabIndex = 7;
            this.LV_Details.UseCompatibleStateImageBehavior = false;
            this.LV_Details.View = System.Windows.Forms.View.Details;
            // 
            // MainScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.LV_Details);
            this.Controls.Add(this.CB_Combine_Pets);
            this.Controls.Add(this.TB_Interval);
            this.Controls.Add(this.L_Interval);
            this.Controls.Add(this.DD_Detail);
            this.Controls.Add(this.L_Detail);
            this.Controls.Add(this.DD_View);
            this.Controls.Add(this.L_View);
            this.Controls.Add(this.LV_Players);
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
        private System.Windows.Forms.ToolStripMenuItem MI_Export_Spreadsheet;
        private System.Windows.Forms.ToolStripMenuItem MI_Export_Fight_Summary;
        private System.Windows.Forms.ToolStripMenuItem MI_Export_Tank_Details;
        private System.Windows.Forms.ToolStripMenuItem MI_Fight;
        private System.Windows.Forms.ToolStripMenuItem MI_Combine_Fights;
        private System.Windows.Forms.ToolStripMenuItem MI_Combine_Players;
        private System.Windows.Forms.ToolStripMenuItem MI_Send_To_EQ;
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
        public System.Windows.Forms.ListView LV_Players;
        private System.Windows.Forms.Label L_View;
        public System.Windows.Forms.ComboBox DD_View;
        private System.Windows.Forms.Label L_Detail;
        public System.Windows.Forms.ComboBox DD_Detail;
        private System.Windows.Forms.Label L_Interval;
        public System.Windows.Forms.TextBox TB_Interval;
        public System.Windows.Forms.CheckBox CB_Combine_Pets;
        public System.Windows.Forms.ListView LV_Details;
    }
}
