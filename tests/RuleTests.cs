/*
 * Drives DaliForm through the DaliBus helper to check search, addressing, grouping, status bits,
 * scenes, colour temperature and level text. DaliBus is built from gear given as type:address,
 * with "-" for no address. Each test builds its own bus in a using block, so the form and bus are
 * disposed afterwards. Most tests follow a write button with a search or read, so the assertions
 * check what the gear reports back rather than what was typed. Refused actions are checked through
 * DaliBus.Closing, which runs an action and returns a string that must match the expected text.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DaliController.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void AGatewayPortThatWillNotOpenIsReportedAndTheWindowStillWorks()
        {
            // form is assigned inside the lambda so it can still be shown and disposed after
            // Closing returns; the constructor must report the unopened port and still produce a
            // usable form.
            DaliForm form = null;
            Assert.Equal("提示信息;", DaliBus.Closing(() => form = new DaliForm("/nonexistent/port")));
            using (form)
            {
                form.Show();
                // Find with true also searches nested containers, so the button is found wherever
                // it sits in the layout.
                var button = (Button)form.Controls.Find("buttonSearchDevices", true)[0];
                button.PerformClick();
                var tree = (TreeView)form.Controls.Find("treeViewDali", true)[0];
                // Nodes[0] holds the found devices; with no open port, a search adds nothing and
                // does not throw.
                Assert.Empty(tree.Nodes[0].Nodes);
            }
        }

        [Fact]
        public void SearchShowsACollidingAddressAsError()
        {
            // Two gear share address 3, so the search lists that address once as Error. The count
            // of 2 is for addresses 3 and 4, not for three devices.
            using (var bus = new DaliBus("6:3", "8:3", "6:4"))
            {
                bus.Click("buttonSearchDevices");
                Assert.Equal(new[] { "Error(A03)", "LED module(A04)" }, bus.Devices());
                Assert.Equal("Addresses: 2", bus.Find<StatusStrip>("statusStripDali").Items[0].Text);
            }
        }

        [Fact]
        public void ExtendedAddressingFreesCollidingAddressesAndAddressesThatGearAgain()
        {
            // Both type-6 gear sit at address 2 and collide, so they get the lowest free
            // addresses, 0 and 1. The type-8 gear at 5 is unique and keeps its address.
            using (var bus = new DaliBus("6:2", "6:2", "8:5"))
            {
                bus.Click("buttonExtendedAddressing");
                bus.Click("buttonSearchDevices");
                Assert.Equal(new[] { "LED module(A00)", "LED module(A01)", "Colour control(A05)" }, bus.Devices());
            }
        }

        [Fact]
        public void ExtendedAddressingEndsWhenNoFreeAddressIsLeft()
        {
            // 64 type-6 gear fill every address from 0 to 63, so the extra type-8 gear with no
            // address finds nothing free.
            using (var bus = new DaliBus(Enumerable.Range(0, 64).Select(n => "6:" + n).Concat(new[] { "8:-" }).ToArray()))
            {
                // A search that never ends is stopped by closing the port after 20 s.
                var port = (System.IO.Ports.SerialPort)typeof(DaliForm).GetField("serialPortDali", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bus.Form);
                // With Timeout.Infinite as its period, the timer fires only once. Disposing it
                // after the click cancels it if addressing ended sooner.
                using (new System.Threading.Timer(delegate { port.Close(); }, null, 20000, System.Threading.Timeout.Infinite))
                    bus.Click("buttonExtendedAddressing");
                bus.Click("buttonSearchDevices");
                // A count of exactly 64 means every first address survived and the extra gear was
                // given none.
                Assert.Equal(64, bus.Devices().Length);
            }
        }

        [Fact]
        public void DeviceType0GearKeepsItsAddressAndIsCounted()
        {
            // The type-0 gear keeps address 0, and the unaddressed LED gear takes 1, the next free
            // address.
            using (var bus = new DaliBus("0:0", "6:-"))
            {
                bus.Click("buttonExtendedAddressing");
                bus.Click("buttonSearchDevices");
                Assert.Equal(new[] { "Fluorescent lamp(A00)", "LED module(A01)" }, bus.Devices());
                Assert.Equal("Addresses: 2", bus.Find<StatusStrip>("statusStripDali").Items[0].Text);
            }
        }

        [Fact]
        public void DeleteAddressOfAGroupDeletesItsMembersAndKeepsTheGroupNodes()
        {
            using (var bus = new DaliBus("6:0", "6:1"))
            {
                bus.Click("buttonSearchDevices");
                // Index 1 is the gear at address 1, which becomes the only member of group 5.
                bus.Select(1);
                bus.Tick("checkBoxGroup5", true);
                bus.Click("buttonGroupSave");
                bus.Click("buttonSearchDevices");
                var tree = bus.Find<TreeView>("treeViewDali");
                // Nodes[1] holds the group nodes, and index 5 is group 5.
                tree.SelectedNode = tree.Nodes[1].Nodes[5];
                bus.Click("buttonDeleteAddress");
                // Deleting through a group node clears its members' addresses, but all 16 group
                // nodes stay in the tree.
                Assert.Equal(16, tree.Nodes[1].Nodes.Count);
                bus.Click("buttonSearchDevices");
                // Only A00 is left because the group member at address 1 lost its address.
                Assert.Equal(new[] { "LED module(A00)" }, bus.Devices());
            }
        }

        [Fact]
        public void ChangeAddressRefusesEmptyOutOfRangeTextAndNoSingleSelection()
        {
            using (var bus = new DaliBus("6:0"))
            {
                bus.Click("buttonSearchDevices");
                bus.Select(0);
                // Empty, 64 (one past the top address 63), non-numeric and negative texts must
                // each be refused.
                foreach (string text in new[] { "", "64", "abc", "-1" })
                {
                    bus.SetText("comboBoxAddress", text);
                    Assert.Equal("提示信息;", DaliBus.Closing(() => bus.Click("buttonChangAddress")));
                }
                // Select(-1) clears the selection, so even the valid address 5 is refused.
                bus.Select(-1);
                bus.SetText("comboBoxAddress", "5");
                Assert.Equal("提示信息;", DaliBus.Closing(() => bus.Click("buttonChangAddress")));
                bus.Click("buttonSearchDevices");
                // The device still at A00 shows that none of the refused attempts changed its
                // address.
                Assert.Equal(new[] { "LED module(A00)" }, bus.Devices());
            }
        }

        [Fact]
        public void StatusBitsFollowTheGear()
        {
            using (var bus = new DaliBus("6:-"))
            {
                // Fresh gear with no address reports that it is ready, lit at its power-on level
                // and in reset state.
                bus.Click("buttonReadVariables");
                Assert.Equal("Yes", bus.Text("labelStatusReady"));
                Assert.Equal("No", bus.Text("labelStatusLampFailure"));
                Assert.Equal("Yes", bus.Text("labelStatusLampOn"));
                Assert.Equal("Yes", bus.Text("labelStatusResetState"));
                Assert.Equal("Yes", bus.Text("labelStatusAddressMissing"));
                Assert.Equal("Yes", bus.Text("labelStatusPowerOnLevel"));
                // Off drives the level to 0, which clears the lamp-on, reset-state and
                // power-on-level bits.
                bus.Click("buttonOff");
                bus.Click("buttonReadVariables");
                Assert.Equal("0", bus.Text("textBoxActualDimLevel"));
                Assert.Equal("No", bus.Text("labelStatusLampOn"));
                Assert.Equal("No", bus.Text("labelStatusResetState"));
                Assert.Equal("No", bus.Text("labelStatusPowerOnLevel"));
            }
        }

        [Fact]
        public void AnUnsetSceneShowsMaskAndAnUnansweredOneStaysBlank()
        {
            using (var bus = new DaliBus("6:0"))
            {
                bus.Click("buttonSceneRead");
                Assert.Equal("MASK", bus.Text("textBoxSetScene7"));
                var tree = bus.Find<TreeView>("treeViewDali");
                // Index 3 is group 3, which has no members, so the scene read gets no answer.
                tree.SelectedNode = tree.Nodes[1].Nodes[3];
                bus.Click("buttonSceneRead");
                // An unanswered read leaves the text blank and the box unticked, unlike the MASK
                // shown for a scene that answers but is unset.
                Assert.Equal("", bus.Text("textBoxSetScene7"));
                Assert.False(bus.Find<CheckBox>("checkBoxScene7").Checked);
                bus.Click("buttonReadVariables");
                Assert.Equal("", bus.Text("textBoxScene7"));
            }
        }

        [Fact]
        public void ColourTemperatureTextOutside2500To7000KIsNotSentAndMaskIs()
        {
            using (var bus = new DaliBus("8:0"))
            {
                bus.SetText("comboBoxColorPowerOnLevel", "200");
                // 8000 K is above 7000 K, so only the level is sent, and the read-back shows 200
                // and MASK.
                bus.SetText("comboBoxPowerOnCCT", "8000");
                bus.Click("buttonColorTemperatureVariablesSave");
                bus.Click("buttonColorTemperatureVariablesRead");
                Assert.Equal("200", bus.Text("comboBoxColorPowerOnLevel"));
                Assert.Equal("MASK", bus.Text("comboBoxPowerOnCCT"));

                // A power-on colour without a level leaves 3000 K pending; MASK replaces it.
                bus.SetText("comboBoxColorPowerOnLevel", "");
                bus.SetText("comboBoxPowerOnCCT", "3000");
                bus.SetText("comboBoxColorSystemFailureLevel", "100");
                bus.SetText("comboBoxSystemFailureCCT", "MASK");
                bus.Click("buttonColorTemperatureVariablesSave");
                bus.Click("buttonColorTemperatureVariablesRead");
                Assert.Equal("100", bus.Text("comboBoxColorSystemFailureLevel"));
                Assert.Equal("MASK", bus.Text("comboBoxSystemFailureCCT"));

                // 2000 K is below 2500 K, so nothing is sent and the gear's existing 2700 is read
                // back.
                bus.SetText("comboBoxWarmestColorTemperature", "2000");
                bus.Click("buttonWarmestColorTemperatureSave");
                bus.Click("buttonColorTemperatureRangeRead");
                Assert.Equal("2700", bus.Text("comboBoxWarmestColorTemperature"));
            }
        }

        [Fact]
        public void LinearLevelTextsShowPercentOf254()
        {
            using (var bus = new DaliBus("6:0"))
            {
                bus.Find<CheckBox>("checkBoxLinear").Checked = true;
                // In linear mode, 5 % maps to level 3, and 3/254 = 1.18 % is shown as 1.2 %.
                bus.Click("buttonLevel_5");
                Assert.Equal("3 [1.2%]", bus.Text("textBoxLevel"));
                Assert.Equal("3 [1.2%]", bus.Text("textBoxLevel1"));
                Assert.Equal("3", bus.ActualLevel());
                // 127/254 is exactly 50 %; textBoxLevel keeps one decimal while textBoxLevel1
                // shows no fraction.
                bus.Click("buttonLevel_50");
                Assert.Equal("127 [50.0%]", bus.Text("textBoxLevel"));
                Assert.Equal("127 [50%]", bus.Text("textBoxLevel1"));
                bus.Tick("checkBoxScene0", true);
                // Scrolling to 100 gives 100/254 = 39.37 %, shown as 39.4 % with no space before
                // the bracket.
                bus.Scroll("hScrollBarSceneLevel0", 100);
                Assert.Equal("100[39.4%]", bus.Text("textBoxSetScene0"));
            }
        }
    }
}
