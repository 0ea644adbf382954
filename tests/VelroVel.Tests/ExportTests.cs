/*
 * Checks the main screen's exports and combine actions against the shared test log. Each test gets
 * a new instance, so the constructor resets the static Options, opens a fresh copy of the log and
 * creates a new temporary folder for output. A test then selects a fight and combatants through
 * Helpers.View, calls an export or combine method, and reads the result back from disk or from the
 * screen.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace VelroVel.Tests
{
    public class ExportTests
    {
        readonly MainScreen Screen;
        /// <summary>
        /// Field initializers run before the constructor body, and xUnit builds one instance per
        /// test, so every test writes into a folder of its own.
        /// </summary>
        readonly string Folder = Helpers.TempFolder();

        public ExportTests()
        {
            // Reset has to come before OpenTestLog, so the log is parsed with the test defaults
            // and not with values an earlier test left in the static Options.
            Helpers.Reset();
            Screen = Helpers.OpenTestLog();
        }

        [Fact]
        public void SpreadsheetIsAWorkbookOfFiveSheets()
        {
            Helpers.View(Screen, 0, "Overview", null);
            string path = Path.Combine(Folder, "fight.xml");
            Screen.ExportSpreadsheet(path);
            XmlDocument xml = new XmlDocument();
            xml.Load(path);
            XmlNamespaceManager ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            // The workbook is Excel XML, so sheets are found through the ss namespace, and the
            // order of the five sheet names is part of what is checked.
            Assert.Equal(new[] { "Player DPS", "NPC DPS", "Spells cast", "Heals by you", "Heals to you" }, xml.SelectNodes("//ss:Worksheet/@ss:Name", ns).Cast<XmlNode>().Select(n => n.Value));
            // InnerText runs a row's cell texts together with nothing between them, so the
            // expected string is several adjacent cells joined.
            Assert.Contains(xml.SelectNodes("//ss:Worksheet[@ss:Name='Player DPS']//ss:Row", ns).Cast<XmlNode>(), r => r.InnerText.Contains("Soandsoa gnollSlash100Hit"));
        }

        [Fact]
        public void FightSummaryIsJson()
        {
            Helpers.View(Screen, 0, "Overview", null);
            string path = Path.Combine(Folder, "fight.json");
            Screen.ExportFightSummary(path);
            // JavaScriptSerializer gives JSON objects as Dictionary<string, object>, arrays as
            // object[] and small whole numbers as int, which is why the checks use int literals
            // and casts.
            var summary = (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(File.ReadAllText(path));
            Assert.Equal("a gnoll", summary["TargetName"]);
            Assert.Equal(11, summary["Duration"]);
            Assert.Equal(1770, summary["TargetHP"]);
            var soandso = ((object[])summary["Players"]).Cast<Dictionary<string, object>>().Single(p => (string)p["Name"] == "Soandso");
            Assert.Equal(660, soandso["Damage"]);
            var spells = ((object[])soandso["Spells"]).Cast<Dictionary<string, object>>().ToList();
            Assert.Equal("Healing Light", spells.Single()["Name"]);
            // Casts comes back as an array, so it is compared with an object array holding 8 and
            // not with a bare number.
            Assert.Equal(new object[] { 8 }, spells.Single()["Casts"]);
        }

        [Fact]
        public void TankDetailsAreSortedByFilePosition()
        {
            // The trailing argument selects the log owner in the player list, and the tank export
            // works from that selection.
            Helpers.View(Screen, 0, "Overview", null, "Soandso");
            string path = Path.Combine(Folder, "tank.csv");
            Screen.ExportTankDetails(path);
            string[] lines = File.ReadAllLines(path);
            // The first comma field of every line must parse as a long, and the file must already
            // be in ascending order of that field.
            Assert.Equal(lines.OrderBy(l => long.Parse(l.Split(',')[0])), lines);
            // EndsWith matches on the trailing fields only, so these checks do not depend on the
            // leading position value.
            Assert.Contains(lines, l => l.EndsWith(",4,Hit,Hit,50,0,None"));
            Assert.Contains(lines, l => l.EndsWith(",9,None,None,0,200,None"));
            Assert.Contains(lines, l => l.EndsWith(",Healing Light"));
        }

        [Fact]
        public void CombiningFightsMakesOneFightOfBoth()
        {
            // Fight index 2 is selected through View and index 3 is added to the selection, so the
            // two fights are combined.
            Helpers.View(Screen, 2, "Overview", null);
            Screen.LV_Fights.Items[3].Selected = true;
            Screen.CombineSelectedFights();
            Fight combined = Screen.SelectedFight();
            // The combined fight takes the next number after the four parsed fights, 5. Its total
            // of 12 comes from the two small fights.
            Assert.Equal(5, combined.FightNumber);
            Assert.Equal(12, combined.Total);
            // CombinedFightList keeps the two source fights in the reader's order.
            Assert.Equal(Screen.Reader.Fights.Skip(2).Take(2), combined.CombinedFightList);
            Assert.Equal("a rat", Screen.LV_Fights.SelectedItems[0].SubItems[1].Text);
        }

        [Fact]
        public void CombiningPlayersLeavesOneRow()
        {
            // Pet combining is turned off so that the owner and the pet show as two separate rows
            // that can both be selected.
            Screen.CB_Combine_Pets.Checked = false;
            Helpers.View(Screen, 0, "Overview", null, "Bob", "Bob`s warder");
            Screen.CombineSelectedPlayers();
            string[][] rows = Helpers.View(Screen, 0, "Overview", null);
            // After combining, the owner's row holds the pair's damage, 1140, and the pet no
            // longer has a row of its own.
            Assert.Equal("1140", rows.Single(r => r[0] == "Bob")[1]);
            Assert.DoesNotContain(rows, r => r[0] == "Bob`s warder");
        }
    }
}
