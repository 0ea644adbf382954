namespace VelroVel
{
    partial class SendOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CB_Show_SDPS = new System.Windows.Forms.CheckBox();
            this.CB_Show_Percentage = new System.Windows.Forms.CheckBox();
            this.CB_Play_Auto_Send = new System.Windows.Forms.CheckBox();
            this.TB_Auto_Send_Size = new System.Windows.Forms.TextBox();
            this.CB_Auto_Send = new System.Windows.Forms.CheckBox();
            this.L_Ouput_Channel = new System.Windows.Forms.Label();
            this.L_Separator = new System.Windows.Forms.Label();
            this.TB_Default_Output_Channel = new System.Windows.Forms.TextBox();
            this.TB_Default_Separator = new System.Windows.Forms.TextBox();
            this.CB_Show_DMG = new System.Windows.Forms.CheckBox();
            this.CB_Show_DPS = new System.Windows.Forms.CheckBox();
            this.L_Show_Top = new System.Windows.Forms.Label();
            this.TB_Show_Top_Players = new System.Windows.Forms.TextBox();
            this.CB_Show_Opponent = new System.Windows.Forms.CheckBox();
            this.CB_Show_SDPS_DPS_Desc = new System.Windows.Forms.CheckBox();
            this.GB_Send_EQ = new System.Windows.Forms.GroupBox();
            this.L_Players = new System.Windows.Forms.Label();
            this.B_Send_Options_Save = new System.Windows.Forms.Button();
            this.GB_Auto_Send_EQ = new System.Windows.Forms.GroupBox();
            this.L_Auto_Send_Seconds = new System.Windows.Forms.Label();
            this.TB_Auto_Send_Every_Seconds = new System.Windows.Forms.TextBox();
            this.CB_Auto_Send_Split = new System.Windows.Forms.CheckBox();
            this.L_Auto_Send_Min_Damage = new System.Windows.Forms.Label();
            this.CB_Show_Specials = new System.Windows.Forms.CheckBox();
            this.GB_Send_EQ.SuspendLayout();
            this.GB_Auto_Send_EQ.SuspendLayout();
            this.SuspendLayout();
            // 
            // CB_Show_SDPS
            // 
            this.CB_Show_SDPS.AutoSize = true;
            this.CB_Show_SDPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_SDPS.Location = new System.Drawing.Point(29, 114);
            this.CB_Show_SDPS.Name = "CB_Show_SDPS";
            this.CB_Show_SDPS.Size = new System.Drawing.Size(85, 17);
            this.CB_Show_SDPS.TabIndex = 9;
            this.CB_Show_SDPS.Text = "Show SDPS";
            this.CB_Show_SDPS.UseVisualStyleBackColor = true;
            this.CB_Show_SDPS.CheckedChanged += new System.EventHandler(this.CB_Show_SDPS_CheckedChanged);
            // 
            // CB_Show_Percentage
            // 
            this.CB_Show_Percentage.AutoSize = true;
            this.CB_Show_Percentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_Percentage.Location = new System.Drawing.Point(30, 176);
            this.CB_Show_Percentage.Name = "CB_Show_Percentage";
            this.CB_Show_Percentage.Size = new System.Drawing.Size(117, 17);
            this.CB_Show_Percentage.TabIndex = 13;
            this.CB_Show_Percentage.Text = "Show % of damage";
            this.CB_Show_Percentage.UseVisualStyleBackColor = true;
            // 
            // CB_Play_Auto_Send
            // 
            this.CB_Play_Auto_Send.AutoSize = true;
            this.CB_Play_Auto_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Play_Auto_Send.Location = new System.Drawing.Point(28, 72);
            this.CB_Play_Auto_Send.Name = "CB_Play_Auto_Send";
            this.CB_Play_Auto_Send.Size = new System.Drawing.Size(142, 17);
            this.CB_Play_Auto_Send.TabIndex = 21;
            this.CB_Play_Auto_Send.Text = "Play sound when copied";
            this.CB_Play_Auto_Send.UseVisualStyleBackColor = true;
            // 
            // TB_Auto_Send_Size
            // 
            this.TB_Auto_Send_Size.Enabled = false;
            this.TB_Auto_Send_Size.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Auto_Send_Size.Location = new System.Drawing.Point(146, 20);
            this.TB_Auto_Send_Size.Name = "TB_Auto_Send_Size";
            this.TB_Auto_Send_Size.Size = new System.Drawing.Size(60, 20);
            this.TB_Auto_Send_Size.TabIndex = 16;
            // 
            // CB_Auto_Send
            // 
            this.CB_Auto_Send.AutoSize = true;
            this.CB_Auto_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Auto_Send.Location = new System.Drawing.Point(28, 22);
            this.CB_Auto_Send.Name = "CB_Auto_Send";
            this.CB_Auto_Send.Size = new System.Drawing.Size(112, 17);
            this.CB_Auto_Send.TabIndex = 15;
            this.CB_Auto_Send.Text = "Auto send to EQ if";
            this.CB_Auto_Send.UseVisualStyleBackColor = true;
            this.CB_Auto_Send.CheckedChanged += new System.EventHandler(this.CB_Auto_Send_CheckedChanged);
            // 
            // L_Ouput_Channel
            // 
            this.L_Ouput_Channel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Ouput_Channel.Location = new System.Drawing.Point(26, 19);
            this.L_Ouput_Channel.Margin = new System.Windows.Forms.Padding(3);
            this.L_Ouput_Channel.Name = "L_Ouput_Channel";
            this.L_Ouput_Channel.Size = new System.Drawing.Size(80, 13);
            this.L_Ouput_Channel.TabIndex = 1;
            this.L_Ouput_Channel.Text = "Output channel";
            // 
            // L_Separator
            // 
            this.L_Separator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Separator.Location = new System.Drawing.Point(26, 45);
            this.L_Separator.Margin = new System.Windows.Forms.Padding(3);
            this.L_Separator.Name = "L_Separator";
            this.L_Separator.Size = new System.Drawing.Size(53, 13);
            this.L_Separator.TabIndex = 3;
            this.L_Separator.Text = "Separator";
            // 
            // TB_Default_Output_Channel
            // 
            this.TB_Default_Output_Channel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Default_Output_Channel.Location = new System.Drawing.Point(112, 16);
            this.TB_Default_Output_Channel.Name = "TB_Default_Output_Channel";
            this.TB_Default_Output_Channel.Size = new System.Drawing.Size(60, 20);
            this.TB_Default_Output_Channel.TabIndex = 2;
            // 
            // TB_Default_Separator
            // 
            this.TB_Default_Separator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Default_Separator.Location = new System.Drawing.Point(112, 42);
            this.TB_Default_Separator.Name = "TB_Default_Separator";
            this.TB_Default_Separator.Size = new System.Drawing.Size(60, 20);
            this.TB_Default_Separator.TabIndex = 4;
            // 
            // CB_Show_DMG
            // 
            this.CB_Show_DMG.AutoSize = true;
            this.CB_Show_DMG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_DMG.Location = new System.Drawing.Point(29, 94);
            this.CB_Show_DMG.Name = "CB_Show_DMG";
            this.CB_Show_DMG.Size = new System.Drawing.Size(117, 17);
            this.CB_Show_DMG.TabIndex = 8;
            this.CB_Show_DMG.Text = "Show total damage";
            this.CB_Show_DMG.UseVisualStyleBackColor = true;
            // 
            // CB_Show_DPS
            // 
            this.CB_Show_DPS.AutoSize = true;
            this.CB_Show_DPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_DPS.Location = new System.Drawing.Point(113, 114);
            this.CB_Show_DPS.Name = "CB_Show_DPS";
            this.CB_Show_DPS.Size = new System.Drawing.Size(78, 17);
            this.CB_Show_DPS.TabIndex = 10;
            this.CB_Show_DPS.Text = "Show DPS";
            this.CB_Show_DPS.UseVisualStyleBackColor = true;
            this.CB_Show_DPS.CheckedChanged += new System.EventHandler(this.CB_Show_DPS_CheckedChanged);
            // 
            // L_Show_Top
            // 
            this.L_Show_Top.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Show_Top.Location = new System.Drawing.Point(26, 71);
            this.L_Show_Top.Margin = new System.Windows.Forms.Padding(3);
            this.L_Show_Top.Name = "L_Show_Top";
            this.L_Show_Top.Size = new System.Drawing.Size(55, 13);
            this.L_Show_Top.TabIndex = 5;
            this.L_Show_Top.Text = "Show top";
            // 
            // TB_Show_Top_Players
            // 
            this.TB_Show_Top_Players.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Show_Top_Players.Location = new System.Drawing.Point(112, 68);
            this.TB_Show_Top_Players.Name = "TB_Show_Top_Players";
            this.TB_Show_Top_Players.Size = new System.Drawing.Size(60, 20);
            this.TB_Show_Top_Players.TabIndex = 6;
            // 
            // CB_Show_Opponent
            // 
            this.CB_Show_Opponent.AutoSize = true;
            this.CB_Show_Opponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_Opponent.Location = new System.Drawing.Point(29, 154);
            this.CB_Show_Opponent.Name = "CB_Show_Opponent";
            this.CB_Show_Opponent.Size = new System.Drawing.Size(152, 17);
            this.CB_Show_Opponent.TabIndex = 12;
            this.CB_Show_Opponent.Text = "Show Opponent and totals";
            this.CB_Show_Opponent.UseVisualStyleBackColor = true;
            // 
            // CB_Show_SDPS_DPS_Desc
            // 
            this.CB_Show_SDPS_DPS_Desc.AutoSize = true;
            this.CB_Show_SDPS_DPS_Desc.Enabled = false;
            this.CB_Show_SDPS_DPS_Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_SDPS_DPS_Desc.Location = new System.Drawing.Point(29, 134);
            this.CB_Show_SDPS_DPS_Desc.Name = "CB_Show_SDPS_DPS_Desc";
            this.CB_Show_SDPS_DPS_Desc.Size = new System.Drawing.Size(181, 17);
            this.CB_Show_SDPS_DPS_Desc.TabIndex = 11;
            this.CB_Show_SDPS_DPS_Desc.Text = "Add \'sdps\' and \'dps\' descriptions ";
            this.CB_Show_SDPS_DPS_Desc.UseVisualStyleBackColor = true;
            // 
            // GB_Send_EQ
            // 
            this.GB_Send_EQ.Controls.Add(this.CB_Show_Specials);
            this.GB_Send_EQ.Controls.Add(this.L_Players);
            this.GB_Send_EQ.Controls.Add(this.L_Ouput_Channel);
            this.GB_Send_EQ.Controls.Add(this.CB_Show_SDPS);
            this.GB_Send_EQ.Controls.Add(this.TB_Show_Top_Players);
            this.GB_Send_EQ.Controls.Add(this.CB_Show_Percentage);
            this.GB_Send_EQ.Controls.Add(this.L_Show_Top);
            this.GB_Send_EQ.Controls.Add(this.TB_Default_Separator);
            this.GB_Send_EQ.Controls.Add(this.TB_Default_Output_Channel);
            this.GB_Send_EQ.Controls.Add(this.L_Separator);
            this.GB_Send_EQ.Controls.Add(this.CB_Show_DMG);
            this.GB_Send_EQ.Controls.Add(this.CB_Show_SDPS_DPS_Desc);
            this.GB_Send_EQ.Controls.Add(this.CB_Show_Opponent);
            this.GB_Send_EQ.Controls.Add(this.CB_Show_DPS);
            this.GB_Send_EQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Send_EQ.Location = new System.Drawing.Point(12, 12);
            this.GB_Send_EQ.Name = "GB_Send_EQ";
            this.GB_Send_EQ.Size = new System.Drawing.Size(270, 219);
            this.GB_Send_EQ.TabIndex = 0;
            this.GB_Send_EQ.TabStop = false;
            this.GB_Send_EQ.Text = "Send to EQ";
            // 
            // L_Players
            // 
            this.L_Players.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Players.Location = new System.Drawing.Point(178, 71);
            this.L_Players.Margin = new System.Windows.Forms.Padding(3);
            this.L_Players.Name = "L_Players";
            this.L_Players.Size = new System.Drawing.Size(55, 13);
            this.L_Players.TabIndex = 7;
            this.L_Players.Text = "players";
            // 
            // B_Send_Options_Save
            // 
            this.B_Send_Options_Save.Location = new System.Drawing.Point(109, 346);
            this.B_Send_Options_Save.Name = "B_Send_Options_Save";
            this.B_Send_Options_Save.Size = new System.Drawing.Size(75, 23);
            this.B_Send_Options_Save.TabIndex = 22;
            this.B_Send_Options_Save.Text = "Save";
            this.B_Send_Options_Save.UseVisualStyleBackColor = true;
            this.B_Send_Options_Save.Click += new System.EventHandler(this.B_Send_Options_Save_Click);
            // 
            // GB_Auto_Send_EQ
            // 
            this.GB_Auto_Send_EQ.Controls.Add(this.L_Auto_Send_Seconds);
            this.GB_Auto_Send_EQ.Controls.Add(this.TB_Auto_Send_Every_Seconds);
            this.GB_Auto_Send_EQ.Controls.Add(this.CB_Auto_Send_Split);
            this.GB_Auto_Send_EQ.Controls.Add(this.CB_Play_Auto_Send);
            this.GB_Auto_Send_EQ.Controls.Add(this.L_Auto_Send_Min_Damage);
            this.GB_Auto_Send_EQ.Controls.Add(this.CB_Auto_Send);
            this.GB_Auto_Send_EQ.Controls.Add(this.TB_Auto_Send_Size);
            this.GB_Auto_Send_EQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Auto_Send_EQ.Location = new System.Drawing.Point(13, 238);
            this.GB_Auto_Send_EQ.Name = "GB_Auto_Send_EQ";
            this.GB_Auto_Send_EQ.Size = new System.Drawing.Size(269, 102);
            this.GB_Auto_Send_EQ.TabIndex = 14;
            this.GB_Auto_Send_EQ.TabStop = false;
            this.GB_Auto_Send_EQ.Text = "Auto Send to EQ";
            // 
            // L_Auto_Send_Seconds
            // 
            this.L_Auto_Send_Seconds.AutoSize = true;
            this.L_Auto_Send_Seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Auto_Send_Seconds.Location = new System.Drawing.Point(212, 49);
            this.L_Auto_Send_Seconds.Margin = new System.Windows.Forms.Padding(3);
            this.L_Auto_Send_Seconds.Name = "L_Auto_Send_Seconds";
            this.L_Auto_Send_Seconds.Size = new System.Drawing.Size(47, 13);
            this.L_Auto_Send_Seconds.TabIndex = 20;
            this.L_Auto_Send_Seconds.Text = "seconds";
            // 
            // TB_Auto_Send_Every_Seconds
            // 
            this.TB_Auto_Send_Every_Seconds.Enabled = false;
            this.TB_Auto_Send_Every_Seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Auto_Send_Every_Seconds.Location = new System.Drawing.Point(146, 46);
            this.TB_Auto_Send_Every_Seconds.Name = "TB_Auto_Send_Every_Seconds";
            this.TB_Auto_Send_Every_Seconds.Size = new System.Drawing.Size(60, 20);
            this.TB_Auto_Send_Every_Seconds.TabIndex = 19;
            // 
            // CB_Auto_Send_Split
            // 
            this.CB_Auto_Send_Split.AutoSize = true;
            this.CB_Auto_Send_Split.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Auto_Send_Split.Location = new System.Drawing.Point(28, 49);
            this.CB_Auto_Send_Split.Name = "CB_Auto_Send_Split";
            this.CB_Auto_Send_Split.Size = new System.Drawing.Size(111, 17);
            this.CB_Auto_Send_Split.TabIndex = 18;
            this.CB_Auto_Send_Split.Text = "Split Output Every";
            this.CB_Auto_Send_Split.UseVisualStyleBackColor = true;
            this.CB_Auto_Send_Split.CheckedChanged += new System.EventHandler(this.CB_Auto_Send_Split_CheckedChanged);
            // 
            // L_Auto_Send_Min_Damage
            // 
            this.L_Auto_Send_Min_Damage.AutoSize = true;
            this.L_Auto_Send_Min_Damage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Auto_Send_Min_Damage.Location = new System.Drawing.Point(212, 23);
            this.L_Auto_Send_Min_Damage.Margin = new System.Windows.Forms.Padding(3);
            this.L_Auto_Send_Min_Damage.Name = "L_Auto_Send_Min_Damage";
            this.L_Auto_Send_Min_Damage.Size = new System.Drawing.Size(45, 13);
            this.L_Auto_Send_Min_Damage.TabIndex = 17;
            this.L_Auto_Send_Min_Damage.Text = "damage";
            // 
            // CB_Show_Specials
            // 
            this.CB_Show_Specials.AutoSize = true;
            this.CB_Show_Specials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_Specials.Location = new System.Drawing.Point(29, 199);
            this.CB_Show_Specials.Name = "CB_Show_Specials";
            this.CB_Show_Specials.Size = new System.Drawing.Size(96, 17);
            this.CB_Show_Specials.TabIndex = 14;
            this.CB_Show_Specials.Text = "Show Specials";
            this.CB_Show_Specials.UseVisualStyleBackColor = true;
            // 
            // SendOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 380);
            this.Controls.Add(this.GB_Auto_Send_EQ);
            this.Controls.Add(this.B_Send_Options_Save);
            this.Controls.Add(this.GB_Send_EQ);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(312, 419);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(312, 419);
            this.Name = "SendOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send Options";
            this.Load += new System.EventHandler(this.SendOptions_Load);
            this.GB_Send_EQ.ResumeLayout(false);
            this.GB_Send_EQ.PerformLayout();
            this.GB_Auto_Send_EQ.ResumeLayout(false);
            this.GB_Auto_Send_EQ.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.CheckBox CB_Show_SDPS;
        private System.Windows.Forms.CheckBox CB_Show_Percentage;
        private System.Windows.Forms.CheckBox CB_Play_Auto_Send;
        private System.Windows.Forms.TextBox TB_Auto_Send_Size;
        private System.Windows.Forms.CheckBox CB_Auto_Send;
        private System.Windows.Forms.Label L_Ouput_Channel;
        private System.Windows.Forms.Label L_Separator;
        private System.Windows.Forms.TextBox TB_Default_Output_Channel;
        private System.Windows.Forms.TextBox TB_Default_Separator;
        private System.Windows.Forms.CheckBox CB_Show_DMG;
        private System.Windows.Forms.CheckBox CB_Show_DPS;
        private System.Windows.Forms.Label L_Show_Top;
        private System.Windows.Forms.TextBox TB_Show_Top_Players;
        private System.Windows.Forms.CheckBox CB_Show_Opponent;
        private System.Windows.Forms.CheckBox CB_Show_SDPS_DPS_Desc;
        private System.Windows.Forms.GroupBox GB_Send_EQ;
        private System.Windows.Forms.Button B_Send_Options_Save;
        private System.Windows.Forms.GroupBox GB_Auto_Send_EQ;
        private System.Windows.Forms.Label L_Players;
        private System.Windows.Forms.Label L_Auto_Send_Min_Damage;
        private System.Windows.Forms.Label L_Auto_Send_Seconds;
        private System.Windows.Forms.TextBox TB_Auto_Send_Every_Seconds;
        private System.Windows.Forms.CheckBox CB_Auto_Send_Split;
        private System.Windows.Forms.CheckBox CB_Show_Specials;
    }
}
