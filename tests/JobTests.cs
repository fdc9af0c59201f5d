using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DaliController.Tests
{
    /// <summary>
    /// One test for each job of the form, worked through its controls against the stand-in bus.
    /// With one gear on the bus, the start selection ("all") reaches it.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartOpensTheWindowOnTheNamedPort()
        {
            // No form is opened here: Main opens its own, and the test has to find it.
            using (var bus = new DaliBus(false, "6:0"))
            {
                string[] devices = null;
                // A Windows Forms timer, so each tick runs on the UI thread while Main is still
                // running inside main.Invoke below.
                var timer = new Timer { Interval = 200 };
                timer.Tick += delegate
                {
                    bus.Form = Application.OpenForms.OfType<DaliForm>().FirstOrDefault();
                    if (bus.Form == null)
                        return;
                    // Stopped before clicking, so that a tick arriving during the search's own
                    // message pumping cannot start a second search.
                    timer.Stop();
                    bus.Click("buttonSearchDevices");
                    devices = bus.Devices();
                    bus.Form.Close();
                };
                timer.Start();
                // Main is looked up by reflection because it is not public; it gets the pty link
                // as its only argument.
                MethodInfo main = typeof(DaliForm).Assembly.GetType("DaliController.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                // Closing returns the captions of any message boxes it closed, so "" means that
                // opening on the named port showed none.
                Assert.Equal("", DaliBus.Closing(() => main.Invoke(null, new object[] { new[] { bus.Link } })));
                // Type 6 at address 0 shows as "LED module" with the address as two digits.
                Assert.Equal(new[] { "LED module(A00)" }, devices);
            }
        }

        [Fact]
        public void SearchDevicesListsEachGearWithItsType()
        {
            using (var bus = new DaliBus("6:0", "8:5"))
            {
                bus.Click("buttonSearchDevices");
                Assert.Equal(new[] { "LED module(A00)", "Colour control(A05)" }, bus.Devices());
                // The first status strip item counts the gear found, here both of them.
                Assert.Equal("Addresses: 2", bus.Find<StatusStrip>("statusStripDali").Items[0].Text);
            }
        }

        [Fact]
        public void ReassignGivesAllGearNewAddressesFromZero()
        {
            // "8:-" starts with no short address (Gear.None), so only a full reassignment can list
            // it.
            using (var bus = new DaliBus("6:5", "6:9", "8:-"))
            {
                bus.Click("buttonReassigningAddress");
                Assert.Equal(3, bus.Devices().Length);
                bus.Click("buttonSearchDevices");
                string[] devices = bus.Devices();
                // Each gear gets a fresh random search address on the bus, so which gear ends up
                // at which address varies; only the address suffixes and the single colour gear
                // are checked.
                Assert.Equal(new[] { "(A00)", "(A01)", "(A02)" }, devices.Select(text => text.Substring(text.Length - 5)));
                Assert.Single(devices, text => text.StartsWith("Colour control"));
            }
        }

        [Fact]
        public void ExtendedAddressingKeepsAddressedGearAndAddressesNewGear()
        {
            // The two unaddressed gear must take 0 and 1, while the gear at 4 keeps its address.
            using (var bus = new DaliBus("6:4", "8:-", "6:-"))
            {
                bus.Click("buttonExtendedAddressing");
                bus.Click("buttonSearchDevices");
                string[] devices = bus.Devices();
                Assert.Equal(new[] { "(A00)", "(A01)", "(A04)" }, devices.Select(text => text.Substring(text.Length - 5)));
                // Sorted by address, the kept gear is always last; the order of the two new ones
                // depends on their random addresses.
                Assert.Equal("LED module(A04)", devices[2]);
            }
        }

        [Fact]
        public void DeleteAddressRemovesTheSelectedOrAllAddresses()
        {
            using (var bus = new DaliBus("6:0", "6:1", "8:2"))
            {
                bus.Click("buttonSearchDevices");
                // Select(1) looks up the tree node keyed "2", the address byte 1 << 1.
                bus.Select(1);
                bus.Click("buttonDeleteAddress");
                // The deleted gear is gone from the tree at once, and the search after it shows
                // the gear really lost its short address rather than the tree only dropping a
                // node.
                Assert.Equal(new[] { "LED module(A00)", "Colour control(A02)" }, bus.Devices());
                bus.Click("buttonSearchDevices");
                Assert.Equal(new[] { "LED module(A00)", "Colour control(A02)" }, bus.Devices());

                // -1 selects the devices root, so the delete reaches every gear.
                bus.Select(-1);
                bus.Click("buttonDeleteAddress");
                Assert.Empty(bus.Devices());
                bus.Click("buttonSearchDevices");
                Assert.Empty(bus.Devices());
            }
        }

        [Fact]
        public void ChangeAddressMovesTheSelectedGear()
        {
            using (var bus = new DaliBus("6:0", "8:1"))
            {
                bus.Click("buttonSearchDevices");
                bus.Select(0);
                bus.SetText("comboBoxAddress", "7");
                bus.Click("buttonChangAddress");
                bus.Click("buttonSearchDevices");
                // The tree lists by address, so the moved gear now comes after A01.
                Assert.Equal(new[] { "Colour control(A01)", "LED module(A07)" }, bus.Devices());
            }
        }

        [Fact]
        public void DeviceCommandsSwitchAndDimTheSelection()
        {
            using (var bus = new DaliBus("6:0"))
            {
                bus.Click("buttonSearchDevices");
                bus.Select(0);
                // Each pair is a button and the level expected afterwards, traced through Gear:
                // Off gives 0; last active is still 254 from the start; Min gives 1; Up and Down
                // step by one; the continuous steps go straight to max or min because the gear has
                // no fading; Identify leaves 254; Reset restores 254.
                var steps = new[]
                {
                    new[] { "buttonOff", "0" }, new[] { "buttonGoToLastActiveLevel", "254" }, new[] { "buttonMin", "1" },
                    new[] { "buttonUp", "2" }, new[] { "buttonDown", "1" }, new[] { "buttonContiuousUp", "254" },
                    new[] { "buttonContiuousDown", "1" }, new[] { "buttonMax", "254" }, new[] { "buttonIdentifyDevice", "254" },
                    new[] { "buttonOff", "0" }, new[] { "buttonReset", "254" },
                };
                foreach (string[] step in steps)
                {
                    bus.Click(step[0]);
                    // The button name is put on both sides so that a failing step names itself in
                    // the message.
                    Assert.Equal(step[0] + " " + step[1], step[0] + " " + bus.ActualLevel());
                }
            }
        }

        [Fact]
        public void ArcLevelPresetsMaskAndBarsSetTheLevel()
        {
            using (var bus = new DaliBus("6:0"))
            {
                bus.Click("buttonLevel_50");
                // The preset shows both the arc level and its percentage.
                Assert.Equal("229 [50.5%]", bus.Text("textBoxLevel"));
                Assert.Equal("229", bus.ActualLevel());
                bus.Click("buttonLevelMask");
                Assert.Equal("Mask", bus.Text("textBoxLevel"));
                // Mask changes the shown level only; the gear stays at 229.
                Assert.Equal("229", bus.ActualLevel());
                // The arc bar is upside down: value 254 - 100 = 154 stands for level 100.
                bus.Scroll("vScrollBarArc", 254 - 100);
                Assert.Equal("100", bus.ActualLevel());
                // Moving one bar moves the other to the same level, and the reverse holds at 669.
                Assert.Equal(100, bus.Find<HScrollBar>("hScrollBarLevel1").Value);
                bus.Scroll("hScrollBarLevel1", 60);
                Assert.Equal("60", bus.ActualLevel());
                Assert.Equal(254 - 60, bus.Find<VScrollBar>("vScrollBarArc").Value);
            }
        }

        [Fact]
        public void GoToSceneRecallsTheSavedSceneLevel()
        {
            using (var bus = new DaliBus("6:0"))
            {
                // Scene 3 must be ticked for the save to store it.
                bus.Tick("checkBoxScene3", true);
                bus.Scroll("hScrollBarSceneLevel3", 100);
                bus.Click("buttonSceneSave");
                // Off first, so a level of 100 afterwards can only come from recalling the scene.
                bus.Click("buttonOff");
                bus.Click("buttonScene3");
                Assert.Equal("100", bus.ActualLevel());
            }
        }

        [Fact]
        public void ColourTemperaturePresetsAndBarSetTheColour()
        {
            using (var bus = new DaliBus("8:0"))
            {
                bus.Click("buttonColorTemperature2700K");
                Assert.Equal("2700K", bus.Text("textBoxColorTemperature"));
                bus.Click("buttonColorTemperatureVariablesRead");
                Assert.Equal("2700", bus.Text("textBoxColorTemperatureRsp"));
                // The bar's value is built as 400 - 200 + 142 = 342; the test expects the form to
                // show 5000K for it and the gear to report 5000 back.
                bus.Scroll("hScrollBarColorTemperature", 400 - 200 + 142);
                Assert.Equal("5000K", bus.Text("textBoxColorTemperature"));
                bus.Click("buttonColorTemperatureVariablesRead");
                Assert.Equal("5000", bus.Text("textBoxColorTemperatureRsp"));
            }
        }

        [Fact]
        public void ReadVariablesShowsTheSettingsOfTheSelection()
        {
            using (var bus = new DaliBus("6:0"))
            {
                // Every expected value below is a starting default of Gear: power-on 254, min
                // equal to physical min 1, fade rate 7 and fade time 0 (picked by combo item
                // index), scene 0 unset (255, shown as MASK), a short address present, dimming
                // curve 0 and minimum fast fade 1.
                bus.Click("buttonReadVariables");
                Assert.Equal("6", bus.Text("textBoxDeviceType"));
                Assert.Equal("254", bus.Text("comboBoxPowerOnLevel"));
                Assert.Equal("1", bus.Text("comboBoxMinLevel"));
                Assert.Equal(bus.Find<ComboBox>("comboBoxFadeRate").Items[7], bus.Text("comboBoxFadeRate"));
                Assert.Equal(bus.Find<ComboBox>("comboBoxFadeTime").Items[0], bus.Text("comboBoxFadeTime"));
                Assert.Equal("MASK", bus.Text("textBoxScene0"));
                Assert.Equal("No", bus.Text("labelStatusAddressMissing"));
                Assert.Equal("0", bus.Text("comboBoxDimmingCurve"));
                Assert.Equal("1", bus.Text("textBoxMinFastFadeTime"));
                // The random address differs on every run, so only its presence is checked.
                Assert.NotEqual("", bus.Text("textBoxRandomAddressH"));
            }
        }

        [Fact]
        public void ColourVariablesAreSavedAndReadBack()
        {
            using (var bus = new DaliBus("8:0"))
            {
                bus.SetText("comboBoxColorPowerOnLevel", "200");
                bus.SetText("comboBoxPowerOnCCT", "4000");
                bus.SetText("comboBoxColorSystemFailureLevel", "100");
                bus.SetText("comboBoxSystemFailureCCT", "3000");
                bus.Click("buttonColorTemperatureVariablesSave");
                bus.Click("buttonColorTemperatureVariablesRead");
                Assert.Equal("200", bus.Text("comboBoxColorPowerOnLevel"));
                Assert.Equal("4000", bus.Text("comboBoxPowerOnCCT"));
                Assert.Equal("100", bus.Text("comboBoxColorSystemFailureLevel"));
                Assert.Equal("3000", bus.Text("comboBoxSystemFailureCCT"));
                // The actual level has not been touched, so it is still the starting 254.
                Assert.Equal("254", bus.Text("textBoxActualLevel"));
                Assert.Equal("Color Temperature", bus.Text("textBoxColorTypeRsp"));
                Assert.Equal("4000", bus.Text("textBoxColorTemperatureRsp"));
                // 32 is 0x20, the bit the gear's colour status sets while it holds a colour
                // temperature; 0x02 (out of range) stays clear, hence bit 1 "No".
                Assert.Equal("32", bus.Text("textBoxColorStatus"));
                Assert.Equal("Yes", bus.Text("labelColorStatusBit5"));
                Assert.Equal("No", bus.Text("labelColorStatusBit1"));
            }
        }

        [Fact]
        public void ColourScenesAreSavedAndReadBack()
        {
            using (var bus = new DaliBus("8:0"))
            {
                bus.Tick("checkBoxColorScene2", true);
                bus.Scroll("hScrollBarSetColorSceneLevel2", 200);
                // Sliding a ticked scene bar sets the gear's level live, before any save.
                Assert.Equal("200", bus.ActualLevel());
                bus.SetText("comboBoxSetColorSceneCCT2", "3000");
                bus.Click("buttonColorTemperatureSceneSave");
                bus.Click("buttonColorTemperatureSceneRead");
                Assert.True(bus.Find<CheckBox>("checkBoxColorScene2").Checked);
                Assert.Equal("200[22.9%]", bus.Text("textBoxSetColorSceneLevel2"));
                Assert.Equal("3000", bus.Text("comboBoxSetColorSceneCCT2"));
                // An unsaved scene holds 255 and no colour temperature, which the form shows as
                // MASK in both fields.
                Assert.False(bus.Find<CheckBox>("checkBoxColorScene0").Checked);
                Assert.Equal("MASK", bus.Text("textBoxSetColorSceneLevel0"));
                Assert.Equal("MASK", bus.Text("comboBoxSetColorSceneCCT0"));
            }
        }

        [Fact]
        public void ColourTemperatureLimitsAreReadAndSaved()
        {
            using (var bus = new DaliBus("8:0"))
            {
                // A new DT8 gear has equal physical and set limits, so each pair reads the same.
                bus.Click("buttonColorTemperatureRangeRead");
                Assert.Equal("2700", bus.Text("comboBoxPhyWarmestColorTemperature"));
                Assert.Equal("2700", bus.Text("comboBoxWarmestColorTemperature"));
                Assert.Equal("6500", bus.Text("comboBoxCoolestColorTemperature"));
                Assert.Equal("6500", bus.Text("comboBoxPhyCoolestColorTemperature"));
                bus.SetText("comboBoxCoolestColorTemperature", "5000");
                // Coolest is stored through Save all, warmest through its own button, so both save
                // paths are checked.
                bus.Click("buttonColorTemperatureRangeSaveAll");
                bus.SetText("comboBoxWarmestColorTemperature", "3000");
                bus.Click("buttonWarmestColorTemperatureSave");
                bus.Click("buttonColorTemperatureRangeRead");
                Assert.Equal("5000", bus.Text("comboBoxCoolestColorTemperature"));
                Assert.Equal("3000", bus.Text("comboBoxWarmestColorTemperature"));
                // Saving a set limit leaves the physical limit where it was.
                Assert.Equal("2700", bus.Text("comboBoxPhyWarmestColorTemperature"));
            }
        }

        [Fact]
        public void GroupsAreSavedReadBackAndShownInTheTree()
        {
            using (var bus = new DaliBus("6:0"))
            {
                bus.Tick("checkBoxGroup2", true);
                bus.Tick("checkBoxGroup9", true);
                bus.Click("buttonGroupSave");
                // Unticking after the save shows that Read takes the ticks from the gear, not from
                // the form.
                bus.Tick("checkBoxGroup2", false);
                bus.Click("buttonGroupRead");
                // Group 9 sits in the gear's upper group byte, so both group bytes are checked.
                Assert.Equal(new[] { 2, 9 }, Enumerable.Range(0, 16).Where(g => bus.Find<CheckBox>("checkBoxGroup" + g).Checked));
                bus.Click("buttonSearchDevices");
                // The tree's group nodes are filled by the search from each gear's groups; group 0
                // was never set, so it stays empty.
                Assert.Equal(new[] { "LED module(A00)" }, bus.Group(2));
                Assert.Equal(new[] { "LED module(A00)" }, bus.Group(9));
                Assert.Empty(bus.Group(0));
            }
        }

        [Fact]
        public void ScenesAreSlidLiveSavedAndReadBack()
        {
            using (var bus = new DaliBus("6:0"))
            {
                bus.Tick("checkBoxScene5", true);
                bus.Scroll("hScrollBarSceneLevel5", 100);
                // The scene box shows the level with its percentage even before the save.
                Assert.Equal("100[1.49%]", bus.Text("textBoxSetScene5"));
                Assert.Equal("100", bus.ActualLevel());
                bus.Click("buttonSceneSave");
                bus.Click("buttonSceneRead");
                Assert.True(bus.Find<CheckBox>("checkBoxScene5").Checked);
                Assert.Equal("100[1.49%]", bus.Text("textBoxSetScene5"));
                Assert.False(bus.Find<CheckBox>("checkBoxScene0").Checked);
                Assert.Equal("MASK", bus.Text("textBoxSetScene0"));
            }
        }
    }
}
