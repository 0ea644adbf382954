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
            this.MI_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_General_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Send_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.TMR_Auto_Backup = new System.Windows.Forms.Timer(this.components);
            this.TMR_Delay_Send = new System.Windows.Forms.Timer(this.components);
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
            this.MI_Exit});
            this.MI_File.Name = "MI_File";
            this.MI_File.Text = "&File";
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
            // MainScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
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
        private System.Windows.Forms.ToolStripMenuItem MI_Exit;
        private System.Windows.Forms.ToolStripMenuItem MI_Options;
        private System.Windows.Forms.ToolStripMenuItem MI_General_Options;
        private System.Windows.Forms.ToolStripMenuItem MI_Send_Options;
        public System.Windows.Forms.Timer TMR_Auto_Backup;
        public System.Windows.Forms.Timer TMR_Delay_Send;
    }
}
