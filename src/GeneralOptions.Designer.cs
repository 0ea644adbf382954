using System.Windows.Forms;

namespace VelroVel
{
    public partial class GeneralOptions : Form
    {
        /// <summary>
        /// Holds toolTip1, so disposing the form also disposes the tooltip.
        /// </summary>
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
        /// <summary>
        /// Backup, check-every, interval, size and folder controls start disabled. The
        /// CheckedChanged handlers turn them on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CB_Backup = new System.Windows.Forms.CheckBox();
            this.L_Minimum_Fight_Damage = new System.Windows.Forms.Label();
            this.TB_Minimum_Damage = new System.Windows.Forms.TextBox();
            this.L_Default_Player = new System.Windows.Forms.Label();
            this.CB_Auto_Monitor = new System.Windows.Forms.CheckBox();
            this.B_Select_Auto_Monitor = new System.Windows.Forms.Button();
            this.TB_Def_TimeOut = new System.Windows.Forms.TextBox();
            this.L_Default_Battle_Timeout = new System.Windows.Forms.Label();
            this.L_AutoMonitor_File = new System.Windows.Forms.Label();
            this.L_AutoMonitor_Filename = new System.Windows.Forms.Label();
            this.TB_Def_Player = new System.Windows.Forms.TextBox();
            this.B_General_Options_Save = new System.Windows.Forms.Button();
            this.TB_Milliseconds = new System.Windows.Forms.TextBox();
            this.L_Hours = new System.Windows.Forms.Label();
            this.CB_Check_Every = new System.Windows.Forms.CheckBox();
            this.B_Select_Save_Directory = new System.Windows.Forms.Button();
            this.TB_Backup_MB = new System.Windows.Forms.TextBox();
            this.L_MB = new System.Windows.Forms.Label();
            this.L_Backup_Location = new System.Windows.Forms.Label();
            this.L_Backup_Path = new System.Windows.Forms.Label();
            this.GB_General_Options = new System.Windows.Forms.GroupBox();
            this.L_Default_Server = new System.Windows.Forms.Label();
            this.TB_Def_Server = new System.Windows.Forms.TextBox();
            this.L_Seconds = new System.Windows.Forms.Label();
            this.L_Damage = new System.Windows.Forms.Label();
            this.GB_Monitor_Backup = new System.Windows.Forms.GroupBox();
            this.GB_Misc = new System.Windows.Forms.GroupBox();
            this.CB_Suppress_Error_Reporting = new System.Windows.Forms.CheckBox();
            this.CB_Suppress_Error_Notifications = new System.Windows.Forms.CheckBox();
            this.CB_Suppress_No_Damage_Players = new System.Windows.Forms.CheckBox();
            this.TB_Random_Amount_Send = new System.Windows.Forms.TextBox();
            this.L_Random_Amount_Send = new System.Windows.Forms.Label();
            this.TB_Random_Timeout = new System.Windows.Forms.TextBox();
            this.L_Random_Timeout = new System.Windows.Forms.Label();
            this.CB_Suppress_Pulls = new System.Windows.Forms.CheckBox();
            this.CB_Suppress_Finishing_Blow = new System.Windows.Forms.CheckBox();
            this.CB_Auto_Combine_Pets = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.DD_Item_Search = new System.Windows.Forms.ComboBox();
            this.DD_Fight_Start_Mode = new System.Windows.Forms.ComboBox();
            this.GB_General_Options.SuspendLayout();
            this.GB_Monitor_Backup.SuspendLayout();
            this.GB_Misc.SuspendLayout();
            this.SuspendLayout();
            // 
            // CB_Backup
            // 
            this.CB_Backup.Enabled = false;
            this.CB_Backup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Backup.Location = new System.Drawing.Point(9, 45);
            this.CB_Backup.Name = "CB_Backup";
            this.CB_Backup.Size = new System.Drawing.Size(75, 20);
            this.CB_Backup.TabIndex = 12;
            this.CB_Backup.Text = "Backup at";
            this.CB_Backup.UseVisualStyleBackColor = true;
            this.CB_Backup.CheckedChanged += new System.EventHandler(this.CB_Backup_CheckedChanged);
            // 
            // L_Minimum_Fight_Damage
            // 
            this.L_Minimum_Fight_Damage.AutoSize = true;
            this.L_Minimum_Fight_Damage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Minimum_Fight_Damage.Location = new System.Drawing.Point(6, 103);
            this.L_Minimum_Fight_Damage.Name = "L_Minimum_Fight_Damage";
            this.L_Minimum_Fight_Damage.Size = new System.Drawing.Size(96, 13);
            this.L_Minimum_Fight_Damage.TabIndex = 7;
            this.L_Minimum_Fight_Damage.Text = "Discard if less than";
            // 
            // TB_Minimum_Damage
            // 
            this.TB_Minimum_Damage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Minimum_Damage.Location = new System.Drawing.Point(122, 100);
            this.TB_Minimum_Damage.Name = "TB_Minimum_Damage";
            this.TB_Minimum_Damage.Size = new System.Drawing.Size(121, 20);
            this.TB_Minimum_Damage.TabIndex = 8;
            this.toolTip1.SetToolTip(this.TB_Minimum_Damage, "Fights with a total damage below this value will not be displayed.");
            // 
            // L_Default_Player
            // 
            this.L_Default_Player.AutoSize = true;
            this.L_Default_Player.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Default_Player.Location = new System.Drawing.Point(6, 25);
            this.L_Default_Player.Name = "L_Default_Player";
            this.L_Default_Player.Size = new System.Drawing.Size(72, 13);
            this.L_Default_Player.TabIndex = 1;
            this.L_Default_Player.Text = "Default player";
            // 
            // CB_Auto_Monitor
            // 
            this.CB_Auto_Monitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Auto_Monitor.Location = new System.Drawing.Point(9, 19);
            this.CB_Auto_Monitor.Name = "CB_Auto_Monitor";
            this.CB_Auto_Monitor.Size = new System.Drawing.Size(135, 20);
            this.CB_Auto_Monitor.TabIndex = 10;
            this.CB_Auto_Monitor.Text = "Auto-monitor on startup";
            this.CB_Auto_Monitor.UseVisualStyleBackColor = true;
            this.CB_Auto_Monitor.CheckedChanged += new System.EventHandler(this.CB_Auto_Monitor_CheckedChanged);
            // 
            // B_Select_Auto_Monitor
            // 
            this.B_Select_Auto_Monitor.Enabled = false;
            this.B_Select_Auto_Monitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Select_Auto_Monitor.Location = new System.Drawing.Point(214, 18);
            this.B_Select_Auto_Monitor.Name = "B_Select_Auto_Monitor";
            this.B_Select_Auto_Monitor.Size = new System.Drawing.Size(95, 20);
            this.B_Select_Auto_Monitor.TabIndex = 11;
            this.B_Select_Auto_Monitor.Text = "Select File";
            this.B_Select_Auto_Monitor.UseVisualStyleBackColor = true;
            this.B_Select_Auto_Monitor.Click += new System.EventHandler(this.B_Select_Auto_Monitor_Click);
            // 
            // TB_Def_TimeOut
            // 
            this.TB_Def_TimeOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Def_TimeOut.Location = new System.Drawing.Point(122, 74);
            this.TB_Def_TimeOut.Name = "TB_Def_TimeOut";
            this.TB_Def_TimeOut.Size = new System.Drawing.Size(121, 20);
            this.TB_Def_TimeOut.TabIndex = 6;
            this.toolTip1.SetToolTip(this.TB_Def_TimeOut, "If no damage is detected for this length of time a fight will be considered ended" +
        ".");
            // 
            // L_Default_Battle_Timeout
            // 
            this.L_Default_Battle_Timeout.AutoSize = true;
            this.L_Default_Battle_Timeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Default_Battle_Timeout.Location = new System.Drawing.Point(6, 77);
            this.L_Default_Battle_Timeout.Name = "L_Default_Battle_Timeout";
            this.L_Default_Battle_Timeout.Size = new System.Drawing.Size(110, 13);
            this.L_Default_Battle_Timeout.TabIndex = 5;
            this.L_Default_Battle_Timeout.Text = "Default battle time-out";
            // 
            // L_AutoMonitor_File
            // 
            this.L_AutoMonitor_File.AutoSize = true;
            this.L_AutoMonitor_File.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_AutoMonitor_File.Location = new System.Drawing.Point(6, 97);
            this.L_AutoMonitor_File.Margin = new System.Windows.Forms.Padding(3);
            this.L_AutoMonitor_File.Name = "L_AutoMonitor_File";
            this.L_AutoMonitor_File.Size = new System.Drawing.Size(85, 13);
            this.L_AutoMonitor_File.TabIndex = 19;
            this.L_AutoMonitor_File.Text = "Autoload File:";
            // 
            // L_AutoMonitor_Filename
            // 
            this.L_AutoMonitor_Filename.AutoSize = true;
            this.L_AutoMonitor_Filename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_AutoMonitor_Filename.Location = new System.Drawing.Point(99, 97);
            this.L_AutoMonitor_Filename.Margin = new System.Windows.Forms.Padding(3);
            this.L_AutoMonitor_Filename.Name = "L_AutoMonitor_Filename";
            this.L_AutoMonitor_Filename.Size = new System.Drawing.Size(78, 13);
            this.L_AutoMonitor_Filename.TabIndex = 20;
            this.L_AutoMonitor_Filename.Text = "None Selected";
            // 
            // TB_Def_Player
            // 
            this.TB_Def_Player.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Def_Player.Location = new System.Drawing.Point(122, 22);
            this.TB_Def_Player.Name = "TB_Def_Player";
            this.TB_Def_Player.Size = new System.Drawing.Size(121, 20);
            this.TB_Def_Player.TabIndex = 2;
            // 
            // B_General_Options_Save
            // 
            this.B_General_Options_Save.Location = new System.Drawing.Point(12, 482);
            this.B_General_Options_Save.Name = "B_General_Options_Save";
            this.B_General_Options_Save.Size = new System.Drawing.Size(75, 23);
            this.B_General_Options_Save.TabIndex = 32;
            this.B_General_Options_Save.Text = "Save";
            this.B_General_Options_Save.UseVisualStyleBackColor = true;
            this.B_General_Options_Save.Click += new System.EventHandler(this.B_General_Options_Save_Click);
            // 
            // TB_Milliseconds
            // 
            this.TB_Milliseconds.Enabled = false;
            this.TB_Milliseconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Milliseconds.Location = new System.Drawing.Point(102, 70);
            this.TB_Milliseconds.Name = "TB_Milliseconds";
            this.TB_Milliseconds.Size = new System.Drawing.Size(40, 20);
            this.TB_Milliseconds.TabIndex = 17;
            // 
            // L_Hours
            // 
            this.L_Hours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Hours.Location = new System.Drawing.Point(148, 70);
            this.L_Hours.Name = "L_Hours";
            this.L_Hours.Size = new System.Drawing.Size(35, 20);
            this.L_Hours.TabIndex = 18;
            this.L_Hours.Text = "Hours";
            this.L_Hours.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CB_Check_Every
            // 
            this.CB_Check_Every.Enabled = false;
            this.CB_Check_Every.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Check_Every.Location = new System.Drawing.Point(9, 71);
            this.CB_Check_Every.Name = "CB_Check_Every";
            this.CB_Check_Every.Size = new System.Drawing.Size(87, 20);
            this.CB_Check_Every.TabIndex = 16;
            this.CB_Check_Every.Text = "Check Every";
            this.CB_Check_Every.UseVisualStyleBackColor = true;
            this.CB_Check_Every.CheckedChanged += new System.EventHandler(this.CB_Check_Every_CheckedChanged);
            // 
            // B_Select_Save_Directory
            // 
            this.B_Select_Save_Directory.Enabled = false;
            this.B_Select_Save_Directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Select_Save_Directory.Location = new System.Drawing.Point(214, 43);
            this.B_Select_Save_Directory.Name = "B_Select_Save_Directory";
            this.B_Select_Save_Directory.Size = new System.Drawing.Size(95, 20);
            this.B_Select_Save_Directory.TabIndex = 15;
            this.B_Select_Save_Directory.Text = "Select Directory";
            this.B_Select_Save_Directory.UseVisualStyleBackColor = true;
            this.B_Select_Save_Directory.Click += new System.EventHandler(this.B_Select_Save_Directory_Click);
            // 
            // TB_Backup_MB
            // 
            this.TB_Backup_MB.Enabled = false;
            this.TB_Backup_MB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Backup_MB.Location = new System.Drawing.Point(102, 44);
            this.TB_Backup_MB.Name = "TB_Backup_MB";
            this.TB_Backup_MB.Size = new System.Drawing.Size(40, 20);
            this.TB_Backup_MB.TabIndex = 13;
            // 
            // L_MB
            // 
            this.L_MB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MB.Location = new System.Drawing.Point(148, 44);
            this.L_MB.Name = "L_MB";
            this.L_MB.Size = new System.Drawing.Size(60, 20);
            this.L_MB.TabIndex = 14;
            this.L_MB.Text = "MB";
            this.L_MB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Backup_Location
            // 
            this.L_Backup_Location.AutoSize = true;
            this.L_Backup_Location.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Backup_Location.Location = new System.Drawing.Point(6, 116);
            this.L_Backup_Location.Margin = new System.Windows.Forms.Padding(3);
            this.L_Backup_Location.Name = "L_Backup_Location";
            this.L_Backup_Location.Size = new System.Drawing.Size(73, 13);
            this.L_Backup_Location.TabIndex = 21;
            this.L_Backup_Location.Text = "Backup To:";
            // 
            // L_Backup_Path
            // 
            this.L_Backup_Path.AutoSize = true;
            this.L_Backup_Path.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Backup_Path.Location = new System.Drawing.Point(99, 116);
            this.L_Backup_Path.Margin = new System.Windows.Forms.Padding(3);
            this.L_Backup_Path.Name = "L_Backup_Path";
            this.L_Backup_Path.Size = new System.Drawing.Size(78, 13);
            this.L_Backup_Path.TabIndex = 22;
            this.L_Backup_Path.Text = "None Selected";
            // 
            // GB_General_Options
            // 
            this.GB_General_Options.Controls.Add(this.L_Default_Server);
            this.GB_General_Options.Controls.Add(this.TB_Def_Server);
            this.GB_General_Options.Controls.Add(this.L_Seconds);
            this.GB_General_Options.Controls.Add(this.L_Damage);
            this.GB_General_Options.Controls.Add(this.L_Default_Player);
            this.GB_General_Options.Controls.Add(this.TB_Def_Player);
            this.GB_General_Options.Controls.Add(this.L_Default_Battle_Timeout);
            this.GB_General_Options.Controls.Add(this.TB_Def_TimeOut);
            this.GB_General_Options.Controls.Add(this.TB_Minimum_Damage);
            this.GB_General_Options.Controls.Add(this.L_Minimum_Fight_Damage);
            this.GB_General_Options.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_General_Options.Location = new System.Drawing.Point(12, 12);
            this.GB_General_Options.Name = "GB_General_Options";
            this.GB_General_Options.Size = new System.Drawing.Size(315, 126);
            this.GB_General_Options.TabIndex = 0;
            this.GB_General_Options.TabStop = false;
            this.GB_General_Options.Text = "General Options";
            // 
            // L_Default_Server
            // 
            this.L_Default_Server.AutoSize = true;
            this.L_Default_Server.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Default_Server.Location = new System.Drawing.Point(6, 51);
            this.L_Default_Server.Name = "L_Default_Server";
            this.L_Default_Server.Size = new System.Drawing.Size(73, 13);
            this.L_Default_Server.TabIndex = 3;
            this.L_Default_Server.Text = "Default server";
            // 
            // TB_Def_Server
            // 
            this.TB_Def_Server.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Def_Server.Location = new System.Drawing.Point(122, 48);
            this.TB_Def_Server.Name = "TB_Def_Server";
            this.TB_Def_Server.Size = new System.Drawing.Size(121, 20);
            this.TB_Def_Server.TabIndex = 4;
            // 
            // L_Seconds
            // 
            this.L_Seconds.AutoSize = true;
            this.L_Seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Seconds.Location = new System.Drawing.Point(249, 77);
            this.L_Seconds.Margin = new System.Windows.Forms.Padding(3);
            this.L_Seconds.Name = "L_Seconds";
            this.L_Seconds.Size = new System.Drawing.Size(47, 13);
            this.L_Seconds.TabIndex = 5;
            this.L_Seconds.Text = "seconds";
            // 
            // L_Damage
            // 
            this.L_Damage.AutoSize = true;
            this.L_Damage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Damage.Location = new System.Drawing.Point(249, 103);
            this.L_Damage.Margin = new System.Windows.Forms.Padding(3);
            this.L_Damage.Name = "L_Damage";
            this.L_Damage.Size = new System.Drawing.Size(45, 13);
            this.L_Damage.TabIndex = 8;
            this.L_Damage.Text = "damage";
            // 
            // GB_Monitor_Backup
            // 
            this.GB_Monitor_Backup.Controls.Add(this.L_AutoMonitor_Filename);
            this.GB_Monitor_Backup.Controls.Add(this.L_AutoMonitor_File);
            this.GB_Monitor_Backup.Controls.Add(this.L_Backup_Location);
            this.GB_Monitor_Backup.Controls.Add(this.B_Select_Auto_Monitor);
            this.GB_Monitor_Backup.Controls.Add(this.L_Backup_Path);
            this.GB_Monitor_Backup.Controls.Add(this.CB_Auto_Monitor);
            this.GB_Monitor_Backup.Controls.Add(this.L_MB);
            this.GB_Monitor_Backup.Controls.Add(this.CB_Backup);
            this.GB_Monitor_Backup.Controls.Add(this.TB_Backup_MB);
            this.GB_Monitor_Backup.Controls.Add(this.TB_Milliseconds);
            this.GB_Monitor_Backup.Controls.Add(this.B_Select_Save_Directory);
            this.GB_Monitor_Backup.Controls.Add(this.L_Hours);
            this.GB_Monitor_Backup.Controls.Add(this.CB_Check_Every);
            this.GB_Monitor_Backup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Monitor_Backup.Location = new System.Drawing.Point(12, 144);
            this.GB_Monitor_Backup.Name = "GB_Monitor_Backup";
            this.GB_Monitor_Backup.Size = new System.Drawing.Size(315, 137);
            this.GB_Monitor_Backup.TabIndex = 9;
            this.GB_Monitor_Backup.TabStop = false;
            this.GB_Monitor_Backup.Text = "Auto Monitor Options";
            // 
            // GB_Misc
            // 
            this.GB_Misc.Controls.Add(this.CB_Suppress_Error_Reporting);
            this.GB_Misc.Controls.Add(this.CB_Suppress_Error_Notifications);
            this.GB_Misc.Controls.Add(this.CB_Suppress_No_Damage_Players);
            this.GB_Misc.Controls.Add(this.TB_Random_Amount_Send);
            this.GB_Misc.Controls.Add(this.L_Random_Amount_Send);
            this.GB_Misc.Controls.Add(this.TB_Random_Timeout);
            this.GB_Misc.Controls.Add(this.L_Random_Timeout);
            this.GB_Misc.Controls.Add(this.CB_Suppress_Pulls);
            this.GB_Misc.Controls.Add(this.CB_Suppress_Finishing_Blow);
            this.GB_Misc.Controls.Add(this.CB_Auto_Combine_Pets);
            this.GB_Misc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Misc.Location = new System.Drawing.Point(12, 287);
            this.GB_Misc.Name = "GB_Misc";
            this.GB_Misc.Size = new System.Drawing.Size(315, 162);
            this.GB_Misc.TabIndex = 23;
            this.GB_Misc.TabStop = false;
            this.GB_Misc.Text = "Miscellaneous";
            // 
            // CB_Suppress_Error_Reporting
            // 
            this.CB_Suppress_Error_Reporting.AutoSize = true;
            this.CB_Suppress_Error_Reporting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Suppress_Error_Reporting.Location = new System.Drawing.Point(193, 42);
            this.CB_Suppress_Error_Reporting.Name = "CB_Suppress_Error_Reporting";
            this.CB_Suppress_Error_Reporting.Size = new System.Drawing.Size(116, 17);
            this.CB_Suppress_Error_Reporting.TabIndex = 33;
            this.CB_Suppress_Error_Reporting.Text = "Don\'t Report Errors";
            this.toolTip1.SetToolTip(this.CB_Suppress_Error_Reporting, "When checked VelroVel will not submit error information when it detects an error.");
            this.CB_Suppress_Error_Reporting.UseVisualStyleBackColor = true;
            // 
            // CB_Suppress_Error_Notifications
            // 
            this.CB_Suppress_Error_Notifications.AutoSize = true;
            this.CB_Suppress_Error_Notifications.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Suppress_Error_Notifications.Location = new System.Drawing.Point(193, 19);
            this.CB_Suppress_Error_Notifications.Name = "CB_Suppress_Error_Notifications";
            this.CB_Suppress_Error_Notifications.Size = new System.Drawing.Size(111, 17);
            this.CB_Suppress_Error_Notifications.TabIndex = 32;
            this.CB_Suppress_Error_Notifications.Text = "Don\'t Show Errors";
            this.toolTip1.SetToolTip(this.CB_Suppress_Error_Notifications, "When checked VelroVel will not purposely display a messagebox when it detects an " +
        "error.");
            this.CB_Suppress_Error_Notifications.UseVisualStyleBackColor = true;
            // 
            // CB_Suppress_No_Damage_Players
            // 
            this.CB_Suppress_No_Damage_Players.AutoSize = true;
            this.CB_Suppress_No_Damage_Players.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Suppress_No_Damage_Players.Location = new System.Drawing.Point(9, 19);
            this.CB_Suppress_No_Damage_Players.Name = "CB_Suppress_No_Damage_Players";
            this.CB_Suppress_No_Damage_Players.Size = new System.Drawing.Size(162, 17);
            this.CB_Suppress_No_Damage_Players.TabIndex = 24;
            this.CB_Suppress_No_Damage_Players.Text = "Suppress no damage players";
            this.toolTip1.SetToolTip(this.CB_Suppress_No_Damage_Players, "When checked VelroVel will hide players that did no damage on the Overview Tab.");
            this.CB_Suppress_No_Damage_Players.UseVisualStyleBackColor = true;
            // 
            // TB_Random_Amount_Send
            // 
            this.TB_Random_Amount_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Random_Amount_Send.Location = new System.Drawing.Point(148, 134);
            this.TB_Random_Amount_Send.Name = "TB_Random_Amount_Send";
            this.TB_Random_Amount_Send.Size = new System.Drawing.Size(50, 20);
            this.TB_Random_Amount_Send.TabIndex = 31;
            // 
            // L_Random_Amount_Send
            // 
            this.L_Random_Amount_Send.AutoSize = true;
            this.L_Random_Amount_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Random_Amount_Send.Location = new System.Drawing.Point(6, 137);
            this.L_Random_Amount_Send.Margin = new System.Windows.Forms.Padding(3);
            this.L_Random_Amount_Send.Name = "L_Random_Amount_Send";
            this.L_Random_Amount_Send.Size = new System.Drawing.Size(129, 13);
            this.L_Random_Amount_Send.TabIndex = 30;
            this.L_Random_Amount_Send.Text = "Random Amount to Send:";
            // 
            // TB_Random_Timeout
            // 
            this.TB_Random_Timeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Random_Timeout.Location = new System.Drawing.Point(148, 108);
            this.TB_Random_Timeout.Name = "TB_Random_Timeout";
            this.TB_Random_Timeout.Size = new System.Drawing.Size(50, 20);
            this.TB_Random_Timeout.TabIndex = 29;
            // 
            // L_Random_Timeout
            // 
            this.L_Random_Timeout.AutoSize = true;
            this.L_Random_Timeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Random_Timeout.Location = new System.Drawing.Point(6, 111);
            this.L_Random_Timeout.Margin = new System.Windows.Forms.Padding(3);
            this.L_Random_Timeout.Name = "L_Random_Timeout";
            this.L_Random_Timeout.Size = new System.Drawing.Size(136, 13);
            this.L_Random_Timeout.TabIndex = 28;
            this.L_Random_Timeout.Text = "Random Timeout (minutes):";
            // 
            // CB_Suppress_Pulls
            // 
            this.CB_Suppress_Pulls.AutoSize = true;
            this.CB_Suppress_Pulls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Suppress_Pulls.Location = new System.Drawing.Point(9, 65);
            this.CB_Suppress_Pulls.Name = "CB_Suppress_Pulls";
            this.CB_Suppress_Pulls.Size = new System.Drawing.Size(143, 17);
            this.CB_Suppress_Pulls.TabIndex = 26;
            this.CB_Suppress_Pulls.Text = "Attempt to suppress pulls";
            this.toolTip1.SetToolTip(this.CB_Suppress_Pulls, "When checked VelroVel will ignore  up to 2,000 damage in the first 6 seconds.");
            this.CB_Suppress_Pulls.UseVisualStyleBackColor = true;
            // 
            // CB_Suppress_Finishing_Blow
            // 
            this.CB_Suppress_Finishing_Blow.AutoSize = true;
            this.CB_Suppress_Finishing_Blow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Suppress_Finishing_Blow.Location = new System.Drawing.Point(9, 42);
            this.CB_Suppress_Finishing_Blow.Name = "CB_Suppress_Finishing_Blow";
            this.CB_Suppress_Finishing_Blow.Size = new System.Drawing.Size(141, 17);
            this.CB_Suppress_Finishing_Blow.TabIndex = 25;
            this.CB_Suppress_Finishing_Blow.Text = "Suppress finishing blows";
            this.CB_Suppress_Finishing_Blow.UseVisualStyleBackColor = true;
            // 
            // CB_Auto_Combine_Pets
            // 
            this.CB_Auto_Combine_Pets.AutoSize = true;
            this.CB_Auto_Combine_Pets.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Auto_Combine_Pets.Location = new System.Drawing.Point(9, 88);
            this.CB_Auto_Combine_Pets.Name = "CB_Auto_Combine_Pets";
            this.CB_Auto_Combine_Pets.Size = new System.Drawing.Size(114, 17);
            this.CB_Auto_Combine_Pets.TabIndex = 27;
            this.CB_Auto_Combine_Pets.Text = "Auto-combine pets";
            this.toolTip1.SetToolTip(this.CB_Auto_Combine_Pets, "When checked VelroVel will attempt to link pets to their owners automatically.");
            this.CB_Auto_Combine_Pets.UseVisualStyleBackColor = true;
            // 
            // DD_Item_Search
            // 
            this.DD_Item_Search.FormattingEnabled = true;
            this.DD_Item_Search.Items.AddRange(new object[] {
            "EQItems",
            "EQResource",
            "Lucy",
            "Allakhazam"});
            this.DD_Item_Search.Location = new System.Drawing.Point(207, 455);
            this.DD_Item_Search.Name = "DD_Item_Search";
            this.DD_Item_Search.Size = new System.Drawing.Size(121, 21);
            this.DD_Item_Search.TabIndex = 33;
            this.DD_Item_Search.Text = "EQ Items";
            this.DD_Item_Search.SelectedIndexChanged += new System.EventHandler(this.DD_Item_Search_SelectedIndexChanged);
            // 
            // DD_Fight_Start_Mode
            // 
            this.DD_Fight_Start_Mode.Enabled = false;
            this.DD_Fight_Start_Mode.FormattingEnabled = true;
            this.DD_Fight_Start_Mode.Items.AddRange(new object[] {
            "First Damage",
            "First PC Damage",
            "First Player Damage"});
            this.DD_Fight_Start_Mode.Location = new System.Drawing.Point(21, 455);
            this.DD_Fight_Start_Mode.Name = "DD_Fight_Start_Mode";
            this.DD_Fight_Start_Mode.Size = new System.Drawing.Size(121, 21);
            this.DD_Fight_Start_Mode.TabIndex = 34;
            this.DD_Fight_Start_Mode.Text = "First Damage";
            // 
            // GeneralOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 517);
            this.Controls.Add(this.DD_Fight_Start_Mode);
            this.Controls.Add(this.DD_Item_Search);
            this.Controls.Add(this.GB_Misc);
            this.Controls.Add(this.GB_Monitor_Backup);
            this.Controls.Add(this.GB_General_Options);
            this.Controls.Add(this.B_General_Options_Save);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(356, 556);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(356, 556);
            this.Name = "GeneralOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "General Options";
            this.Load += new System.EventHandler(this.GeneralOptions_Load);
            this.GB_General_Options.ResumeLayout(false);
            this.GB_General_Options.PerformLayout();
            this.GB_Monitor_Backup.ResumeLayout(false);
            this.GB_Monitor_Backup.PerformLayout();
            this.GB_Misc.ResumeLayout(false);
            this.GB_Misc.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private Label L_Minimum_Fight_Damage;
        private TextBox TB_Minimum_Damage;
        private Label L_Default_Player;
        private CheckBox CB_Auto_Monitor;
        private Button B_Select_Auto_Monitor;
        private Label L_Default_Battle_Timeout;
        private Label L_AutoMonitor_File;
        private Label L_AutoMonitor_Filename;
        private Button B_General_Options_Save;
        /// <summary>
        /// These are public so that code outside this form can read or set them.
        /// </summary>
        public TextBox TB_Def_TimeOut;
        public TextBox TB_Def_Player;
        public CheckBox CB_Backup;
        private TextBox TB_Milliseconds;
        private Label L_Hours;
        public CheckBox CB_Check_Every;
        private TextBox TB_Backup_MB;
        private Label L_MB;
        private Label L_Backup_Location;
        private Label L_Backup_Path;
        private GroupBox GB_General_Options;
        private GroupBox GB_Monitor_Backup;
        private Label L_Seconds;
        private Label L_Damage;
        private GroupBox GB_Misc;
        private TextBox TB_Random_Timeout;
        private Label L_Random_Timeout;
        private CheckBox CB_Suppress_Pulls;
        private CheckBox CB_Suppress_Finishing_Blow;
        private CheckBox CB_Auto_Combine_Pets;
        private ToolTip toolTip1;
        private TextBox TB_Random_Amount_Send;
        private Label L_Random_Amount_Send;
        private CheckBox CB_Suppress_No_Damage_Players;
        private Button B_Select_Save_Directory;
        private Label L_Default_Server;
        public TextBox TB_Def_Server;
        private CheckBox CB_Suppress_Error_Notifications;
        /// <summary>
        /// Its start text "EQ Items" is not one of the four list entries that
        /// DD_Item_Search_SelectedIndexChanged matches.
        /// </summary>
        private ComboBox DD_Item_Search;
        /// <summary>
        /// Starts disabled. Load enables it only when Options.EnableFightStartMode is set.
        /// </summary>
        private ComboBox DD_Fight_Start_Mode;
        private CheckBox CB_Suppress_Error_Reporting;
    }
}
