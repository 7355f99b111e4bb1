/*
 * Checks how cDataManager turns configuration XML into settings rows. It expects one tab per top
 * node and a row for each var, found by its slash path. Each row shows its value and gets a lock,
 * read from its prop and carried down to vars under a locked node. It also checks that a reload
 * updates the existing rows instead of adding new ones, and that RefreshControls enables only
 * unlocked rows.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Logger.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ConfigurationShowsEveryRowWithItsValueAndLock()
        {
            Fixture.LoadConfig(Fixture.sConfig);

            TabControl oTabs = Fixture.Field<TabControl>(Fixture.Form, "tabControlSettings");
            // The two tabs come from the two top-level nodes of the configuration.
            Assert.Equal(new[] { "Information", "Settings" }, oTabs.TabPages.Cast<TabPage>().Select(p => p.Text));

            XmlDocument oDocument = new XmlDocument();
            oDocument.LoadXml(Fixture.sConfig);
            foreach (XmlNode oVar in oDocument.SelectNodes("//var"))
            {
                string sPath = oVar.Attributes["name"].InnerText;
                // This climbs through "node" parents until it reaches the root element. For
                // example, a var "High limit" in node Alarm in node Settings gives
                // "Settings/Alarm/High limit".
                for (XmlNode oNode = oVar.ParentNode; oNode.Name == "node"; oNode = oNode.ParentNode)
                    sPath = oNode.Attributes["name"].InnerText + "/" + sPath;
                cControlParametr oRow = cDataManager.FindControl(sPath);

                Assert.NotNull(oRow.oParametr);
                Assert.NotEqual("", Fixture.ValueText(oRow));
                // oVar["prop"] is the first prop child. The row's button is enabled exactly when
                // that prop reads "f".
                Assert.Equal(oVar["prop"].InnerText == "f", oRow.oButton.Enabled);
            }

            Assert.Equal("Cold room 1", Fixture.ValueText(cDataManager.FindControl("Settings/Logger name")));
            // A choice value is shown by its Polish text.
            Assert.Equal("Nadpisuj", Fixture.ValueText(cDataManager.FindControl("Settings/Memory mode")));
            // The dot is swapped for a comma so the check holds whatever decimal separator the
            // culture uses.
            Assert.Equal("8,00", Fixture.ValueText(cDataManager.FindControl("Settings/Alarm/High limit")).Replace('.', ','));
            // Loading must point Global.oLoggerName and Global.oSerialNumber at these very rows,
            // which the recordings load then reads.
            Assert.Same(cDataManager.FindControl("Settings/Logger name"), Global.oLoggerName);
            Assert.Same(cDataManager.FindControl("Information/Serial number"), Global.oSerialNumber);
        }

        [Fact]
        public void LockIsReadFromTheFirstPropAndRefreshEnablesOnlyUnlocked()
        {
            XmlDocument oDocument = new XmlDocument();
            oDocument.LoadXml("<v><prop name='locked'>t</prop></v>");
            // locked="t" gives 1, locked="f" gives 2, and a first prop that isn't "locked" gives
            // 0.
            Assert.Equal(1, cDataManager.Locked(oDocument.DocumentElement));
            oDocument.LoadXml("<v><prop name='locked'>f</prop></v>");
            Assert.Equal(2, cDataManager.Locked(oDocument.DocumentElement));
            oDocument.LoadXml("<v><prop name='max'>t</prop></v>");
            Assert.Equal(0, cDataManager.Locked(oDocument.DocumentElement));

            Fixture.LoadConfig(Fixture.sConfig);
            // false disables every row. true enables only unlocked rows, so Firmware stays
            // disabled.
            cDataManager.RefreshControls(false);
            Assert.False(cDataManager.FindControl("Settings/Logger name").oButton.Enabled);
            cDataManager.RefreshControls(true);
            Assert.True(cDataManager.FindControl("Settings/Logger name").oButton.Enabled);
            Assert.False(cDataManager.FindControl("Information/Firmware").oButton.Enabled);
        }

        [Fact]
        public void LockHoldsForWhatLiesBelowAndNotForLaterSiblings()
        {
            // A Service node is appended as the last top node, just before the root's closing tag.
            Fixture.LoadConfig(Fixture.sConfig.Replace("</tploggerdata>", "<node name='Service'>"
                + "<var name='Counter' type='integer'><prop name='locked'>t</prop><value>1</value></var>"
                + "<var name='Note' type='string'><prop name='locked'>f</prop><value>a</value></var>"
                + "<node name='Locked'><prop name='locked'>t</prop>"
                + "<var name='Inner' type='integer'><prop name='locked'>f</prop><value>2</value></var></node>"
                + "</node></tploggerdata>"));

            Assert.False(cDataManager.FindControl("Service/Counter").oButton.Enabled);
            Assert.True(cDataManager.FindControl("Service/Note").oButton.Enabled);
            // Inner has locked="f" but sits in a locked node, so it stays disabled. Note, which
            // follows the locked Counter, stays enabled.
            Assert.False(cDataManager.FindControl("Service/Locked/Inner").oButton.Enabled);
            // The extra tab is removed and the config reloaded so later tests see the usual two
            // tabs and rows.
            Fixture.Field<TabControl>(Fixture.Form, "tabControlSettings").TabPages.RemoveByKey("Service");
            Fixture.LoadConfig(Fixture.sConfig);
        }

        [Fact]
        public void ReloadRefreshesTheSameRowsInPlace()
        {
            Fixture.LoadConfig(Fixture.sConfig);
            cControlParametr oRow = cDataManager.FindControl("Settings/Samples");
            int iRows = cDataManager.oControlList.Count;
            TabControl oTabs = Fixture.Field<TabControl>(Fixture.Form, "tabControlSettings");

            // Only the Samples value changes, from 500 to 640.
            Fixture.LoadConfig(Fixture.sConfig.Replace("<value>500</value>", "<value>640</value>"));

            // After the reload, the row object, row count and tab count are all the same; only the
            // shown value changes.
            Assert.Same(oRow, cDataManager.FindControl("Settings/Samples"));
            Assert.Equal("640", Fixture.ValueText(oRow));
            Assert.Equal(iRows, cDataManager.oControlList.Count);
            Assert.Equal(2, oTabs.TabPages.Count);
            Fixture.LoadConfig(Fixture.sConfig);
        }
    }
}
