/*
 * Edits the options for damage summaries sent to EQ and for auto-send. Load copies the static
 * Options into the controls. Save checks the numeric boxes against a digits-only pattern and falls
 * back to defaults when a check fails. It then resets the main screen's send timer, persists the
 * settings and closes the form.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelroVel
{
    public partial class SendOptions : Form
    {
        /// <summary>
        /// Only the one-argument constructor sets this; Save reaches the main screen through Owner.
        /// </summary>
        MainScreen MainScreen;

        public SendOptions(MainScreen MainScreen)
        {
            InitializeComponent();
            this.MainScreen = MainScreen;
        }

        public SendOptions()
        {
            InitializeComponent();
        }

        private void SendOptions_Load(object sender, EventArgs e)
        {
            // Controls start in their designer state, so only an option that is true changes its
            // check box and fires the handler that enables the dependent box.
            TB_Default_Output_Channel.Text = Options.DefaultOutputChannel;
            TB_Default_Separator.Text = Options.DefaultSeparator;
            TB_Show_Top_Players.Text = Options.ShowTopPlayers.ToString();
            CB_Show_DMG.Checked = Options.ShowDMG;
            CB_Show_SDPS.Checked = Options.ShowSDPS;
            CB_Show_DPS.Checked = Options.ShowDPS;
            CB_Show_SDPS_DPS_Desc.Checked = Options.ShowSDPSDPSDesc;
            CB_Show_Opponent.Checked = Options.ShowOpponent;
            CB_Show_Percentage.Checked = Options.ShowPercentage;
            CB_Show_Specials.Checked = Options.ShowSpecials;
            CB_Auto_Send.Checked = Options.AutoClipboard;
            TB_Auto_Send_Size.Text = Options.AutoClipboardSize.ToString();
            CB_Play_Auto_Send.Checked = Options.AutoClipboardSound;
            CB_Auto_Send_Split.Checked = Options.AutoSendSplit;
            TB_Auto_Send_Every_Seconds.Text = Options.AutoSendEverySeconds.ToString();
        }

        private void B_Send_Options_Save_Click(object sender, EventArgs e)
        {
            // Owner must be a MainScreen: another type fails at this cast, and a null owner fails
            // at the timer update below.
            MainScreen MS = ((MainScreen)Owner);

            Options.DefaultOutputChannel = TB_Default_Output_Channel.Text;
            Options.DefaultSeparator = TB_Default_Separator.Text;

            Match match;
            // Group 0 of a failed match is empty, so a non-empty Groups[0] means the whole text
            // was digits; a sign, a space or an empty box fails.
            String PatternNumberOnly = "^(?<1>[0-9]+)$";
            int Number;

            match = Regex.Match(TB_Show_Top_Players.Text, PatternNumberOnly, RegexOptions.ExplicitCapture | RegexOptions.Compiled);
            // The pattern only admits digits; zero, a value above int range or no match falls
            // back to 10.
            if (match.Groups[0].Value != "" && int.TryParse(TB_Show_Top_Players.Text, out Number) && Number >= 1)
                Options.ShowTopPlayers = Number;
            else //Defaults to 10 if an empty value is entered
                Options.ShowTopPlayers = 10;

            Options.ShowDMG = CB_Show_DMG.Checked;
            Options.ShowSDPS = CB_Show_SDPS.Checked;
            Options.ShowDPS = CB_Show_DPS.Checked;
            Options.ShowSDPSDPSDesc = CB_Show_SDPS_DPS_Desc.Checked;
            Options.ShowOpponent = CB_Show_Opponent.Checked;
            Options.ShowPercentage = CB_Show_Percentage.Checked;
            Options.ShowSpecials = CB_Show_Specials.Checked;

            Options.AutoClipboard = CB_Auto_Send.Checked;
            // The size box is parsed and saved even while it is disabled, so its last text is kept
            // when auto send is off.
            match = Regex.Match(TB_Auto_Send_Size.Text, PatternNumberOnly, RegexOptions.ExplicitCapture | RegexOptions.Compiled);
            // Only the digit-only check and the long range guard this, so an empty, non-numeric or
            // too long entry becomes 500000, and zero is kept as entered.
            long Size;
            if (match.Groups[0].Value != "" && long.TryParse(TB_Auto_Send_Size.Text, out Size))
                Options.AutoClipboardSize = Size;
            else //Defaults to 500000 if an empty value is entered
                Options.AutoClipboardSize =  500000;
            Options.AutoClipboardSound = CB_Play_Auto_Send.Checked;

            Options.AutoSendSplit = CB_Auto_Send_Split.Checked;
            // The upper bound int.MaxValue / 1000 is 2147483, which gives 2147483000 ms and still
            // fits an int; 2147484 would overflow, so it falls back to 5.
            match = Regex.Match(TB_Auto_Send_Every_Seconds.Text, PatternNumberOnly, RegexOptions.ExplicitCapture | RegexOptions.Compiled);
            // Empty, non-numeric, zero or entries too large for the timer become 5 seconds.
            if (match.Groups[0].Value != "" && int.TryParse(TB_Auto_Send_Every_Seconds.Text, out Number) && Number >= 1 && Number <= int.MaxValue / 1000)
                Options.AutoSendEverySeconds = Number;
            else //Defaults to 5 if an empty, zero or too large value is entered
                Options.AutoSendEverySeconds = 5;
            // The timer interval is in milliseconds, so 5 seconds becomes 5000.
            MS.TMR_Delay_Send.Interval = Options.AutoSendEverySeconds * 1000;

            // Runs after every Options field is assigned, so the saved settings include this edit;
            // the dialog then closes.
            MS.SaveSettings();
            Close();
        }

        /// <summary>
        /// The description box stays enabled while SDPS or DPS is checked; with both off it is
        /// disabled and unchecked, so Save stores false. For example, with DPS off, unchecking SDPS
        /// clears it.
        /// </summary>
        private void CB_Show_SDPS_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Show_SDPS.Checked)
                CB_Show_SDPS_DPS_Desc.Enabled = true;
            else if (!CB_Show_SDPS.Checked && CB_Show_DPS.Checked)
                CB_Show_SDPS_DPS_Desc.Enabled = true;
            else if (!CB_Show_SDPS.Checked && !CB_Show_DPS.Checked)
            {
                CB_Show_SDPS_DPS_Desc.Enabled = false;
                CB_Show_SDPS_DPS_Desc.Checked = false;
            }
        }

        /// <summary>
        /// Mirrors the SDPS handler with the two boxes swapped, so either event leaves the same
        /// state.
        /// </summary>
        private void CB_Show_DPS_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Show_DPS.Checked)
                CB_Show_SDPS_DPS_Desc.Enabled = true;
            else if (!CB_Show_DPS.Checked && CB_Show_SDPS.Checked)
                CB_Show_SDPS_DPS_Desc.Enabled = true;
            else if (!CB_Show_DPS.Checked && !CB_Show_SDPS.Checked)
            {
                CB_Show_SDPS_DPS_Desc.Enabled = false;
                CB_Show_SDPS_DPS_Desc.Checked = false;
            }
        }

        /// <summary>
        /// Enables the minimum-damage box only while auto send is checked.
        /// </summary>
        private void CB_Auto_Send_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Auto_Send.Checked)
                TB_Auto_Send_Size.Enabled = true;
            else
                TB_Auto_Send_Size.Enabled = false;
        }

        /// <summary>
        /// Works the same way for the seconds box under the split check box.
        /// </summary>
        private void CB_Auto_Send_Split_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Auto_Send_Split.Checked)
                TB_Auto_Send_Every_Seconds.Enabled = true;
            else
                TB_Auto_Send_Every_Seconds.Enabled = false;
        }
    }
}
