/*
 * Reads and writes one DALI device's plain scene levels, colour-temperature scenes,
 * colour-temperature limits and group membership, using form controls found by a name plus an
 * index from 0 to 15. Commands are looked up with findDaliCmdDetails and sent with WriteToDali or
 * WriteToDaliExtendedCmd, colour values are read through readColorTemperatureValue, and the scene
 * sliders send live levels through setLevelDap. Colour temperatures travel as mirek (1,000,000 /
 * kelvin), split over DTR and DTR1, plus DTR2 for limits, before the extended command that uses
 * them. The read handlers clear their controls, pump messages, then fill each row from the reply
 * type and value, showing 255 or 65535 as MASK. The save handlers turn ticked rows into store or
 * add commands and unticked rows into remove commands, all on the UI thread against
 * selectedDaliAddress.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.IO.Ports;
using System.Threading;

namespace DaliController
{
    public partial class DaliForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Ticking colour scene 13 enables its level bar and CCT box and presets them to 254 and
        /// 6500 K; unticking disables both and shows MASK in the level text and CCT box, while the
        /// bar keeps its last value. The save handler looks only at the tick, so an unticked scene
        /// is removed rather than stored.
        /// </summary>
        private void checkBoxColorScene13_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene13.Checked)
            {
                hScrollBarSetColorSceneLevel13.Enabled = true;
                hScrollBarSetColorSceneLevel13.Value = 254;
                // This text is always "254[100%]" and does not consult checkBoxLinear, unlike the
                // level formatting in the read and scroll handlers.
                textBoxSetColorSceneLevel13.Text = 254 + "[100%]";
                comboBoxSetColorSceneCCT13.Enabled = true;
                comboBoxSetColorSceneCCT13.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel13.Enabled = false;
                comboBoxSetColorSceneCCT13.Enabled = false;
                comboBoxSetColorSceneCCT13.Text = "MASK";
                textBoxSetColorSceneLevel13.Text = "MASK";
            }
        }

        /// <summary>
        /// Same behaviour as the scene 13 handler, applied to the scene 14 controls.
        /// </summary>
        private void checkBoxColorScene14_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene14.Checked)
            {
                hScrollBarSetColorSceneLevel14.Enabled = true;
                hScrollBarSetColorSceneLevel14.Value = 254;
                textBoxSetColorSceneLevel14.Text = 254 + "[100%]";
                comboBoxSetColorSceneCCT14.Enabled = true;
                comboBoxSetColorSceneCCT14.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel14.Enabled = false;
                comboBoxSetColorSceneCCT14.Enabled = false;
                comboBoxSetColorSceneCCT14.Text = "MASK";
                textBoxSetColorSceneLevel14.Text = "MASK";
            }
        }

        /// <summary>
        /// Same behaviour as the scene 13 handler, applied to the scene 15 controls.
        /// </summary>
        private void checkBoxColorScene15_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene15.Checked)
            {
                hScrollBarSetColorSceneLevel15.Enabled = true;
                hScrollBarSetColorSceneLevel15.Value = 254;
                textBoxSetColorSceneLevel15.Text = 254 + "[100%]";
                comboBoxSetColorSceneCCT15.Enabled = true;
                comboBoxSetColorSceneCCT15.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel15.Enabled = false;
                comboBoxSetColorSceneCCT15.Enabled = false;
                comboBoxSetColorSceneCCT15.Text = "MASK";
                textBoxSetColorSceneLevel15.Text = "MASK";
            }
        }

        //Read color temperature scenes 
        private void buttonColorTemperatureSceneRead_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Clears all 16 colour-scene rows before any bus traffic. Controls.Find searches
            // nested containers because of the true argument, and the [0] index needs every named
            // control to exist, since Find returns an empty array when none matches.
            for (byte n = 0; n < 16; n++)
            {
                ((CheckBox)(Controls.Find("checkBoxColorScene" + n, true)[0])).Checked = false;
                ((TextBox)(Controls.Find("textBoxSetColorSceneLevel" + n, true)[0])).Text = "";
                ((ComboBox)(Controls.Find("comboBoxSetColorSceneCCT" + n, true)[0])).Text = "";
                ((HScrollBar)(Controls.Find("hScrollBarSetColorSceneLevel" + n, true)[0])).Value = 0;
                ((HScrollBar)(Controls.Find("hScrollBarSetColorSceneLevel" + n, true)[0])).Enabled = false;

            }
            // Lets the cleared rows repaint before the loop below blocks the UI thread with bus
            // calls.
            Application.DoEvents();


            for (byte n = 0; n < 16; n++)
            {
                // The scene-level queries are consecutive enum members, so adding n picks scene
                // n's query; for example, n = 5 gives DALI_CMD_QUERY_SCENE_LEVEL_0 + 5.
                int cmdCode = (int)dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_0 + n;      //Read scene level

                byte cmdPrefix;
                byte cmdCommandCode;
                bool cmdSendTwice;
                bool cmdIsQuery;
                findDaliCmdDetails((dali_cmd_number)cmdCode, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                byte recValue;
                byte recType;
                // The query goes to the selected address OR'ed with the command's prefix; recType
                // reports whether a value came back, and recValue holds that byte.
                WriteToDali((byte)(selectedDaliAddress | cmdPrefix), 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);

                // Only a YES reply fills the row, and only then is the colour temperature read;
                // any other reply type falls to the last else, which blanks the row.
                if (recType == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
                {
                    // 255 means no level is stored for scene n, so the row stays unticked and
                    // shows MASK; 0 to 254 is a stored level that ticks the row and moves the bar.
                    if (recValue == 255)
                    {
                        ((CheckBox)(Controls.Find("checkBoxColorScene" + n, true)[0])).Checked = false;
                        ((TextBox)(Controls.Find("textBoxSetColorSceneLevel" + n, true)[0])).Text = "MASK";
                        ((HScrollBar)(Controls.Find("hScrollBarSetColorSceneLevel" + n, true)[0])).Value = 0;
                        ((HScrollBar)(Controls.Find("hScrollBarSetColorSceneLevel" + n, true)[0])).Enabled = false;
                    }
                    else
                    {
                        ((CheckBox)(Controls.Find("checkBoxColorScene" + n, true)[0])).Checked = true;
                        // Setting Checked above raises CheckedChanged, so a handler like those for
                        // scenes 13 to 15 may preset 254 and 6500 first; the lines below overwrite
                        // the text and the bar with the device value. Linear mode shows value ×
                        // 100 / 254 with one decimal, e.g. 127 gives "127[50.0%]"; otherwise the
                        // percent is logLevelToPersent indexed by the level.
                        if (checkBoxLinear.Checked)
                        {
                            ((TextBox)(Controls.Find("textBoxSetColorSceneLevel" + n, true)[0])).Text = recValue.ToString() + "[" + ((recValue * 100.0) / 254.0).ToString("F1") + "%]";
                        }
                        else
                        {
                            ((TextBox)(Controls.Find("textBoxSetColorSceneLevel" + n, true)[0])).Text = recValue.ToString() + "[" + logLevelToPersent[recValue] + "%]";
                        }
                        ((HScrollBar)(Controls.Find("hScrollBarSetColorSceneLevel" + n, true)[0])).Enabled = true;
                        ((HScrollBar)(Controls.Find("hScrollBarSetColorSceneLevel" + n, true)[0])).Value = recValue;

                    }

                    // The colour read runs right after scene n's level query, inside the same
                    // loop; 65535 (0xFFFF) is the value treated as MASK below.
                    long recValue16;
                    //If DT8, also read color temperature
                    readColorTemperatureValue(selectedDaliAddress, 0xF0, out recValue16, out recType);

                    // The high byte is (recValue16 >> 8) & 0xFF, because >> binds tighter than &.
                    // For example, 0xFF12 has a high byte of 0xFF and counts as MASK even though
                    // the whole value is not 65535, while 0x2000 passes on to the 0x20 test.
                    if ((recValue16 == 65535) || ((recValue16 >> 8 & 0xFF) == 0xFF))     //If response is MASK or FF, it is not DT8, MASK
                    {
                        ((ComboBox)(Controls.Find("comboBoxSetColorSceneCCT" + n, true)[0])).Text = "MASK";
                    }
                    //If bit 0x20 is set, DT8 mirek is supported, read mirek value
                    else if ((recValue16 >> 8 & 0x20) == 0x20)
                    {
                        // Only when bit 0x20 of the high byte is set is the mirek value read with
                        // selector 0xE2. If the bit is clear, the else branch below empties the
                        // CCT box.
                        readColorTemperatureValue(selectedDaliAddress, 0xE2, out recValue16, out recType);

                        // Only a YES reply to the mirek read fills the CCT box; any other reply
                        // type empties it.
                        if (recType == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
                        {
                            // 65535 shows MASK; any other value is converted from mirek to kelvin
                            // and truncated to hundreds, e.g. 153 gives 1000000 / 153 = 6535, then
                            // 6500, and 370 gives 2702, then 2700.
                            if (recValue16 == 65535)
                            {
                                ((ComboBox)(Controls.Find("comboBoxSetColorSceneCCT" + n, true)[0])).Text = "MASK";
                            }
                            else
                            {
                                ((ComboBox)(Controls.Find("comboBoxSetColorSceneCCT" + n, true)[0])).Text = (((1000000 / recValue16) / 100) * 100).ToString();
                            }
                        }
                        else
                        {
                            ((ComboBox)(Controls.Find("comboBoxSetColorSceneCCT" + n, true)[0])).Text = "";
                        }
                    }
                    else
                    {
                        // Ticking the box above preset 6500, which the device did not report.
                        ((ComboBox)(Controls.Find("comboBoxSetColorSceneCCT" + n, true)[0])).Text = "";
                    }
                }
                else
                {
                    ((CheckBox)(Controls.Find("checkBoxColorScene" + n, true)[0])).Checked = false;
                    ((TextBox)(Controls.Find("textBoxSetColorSceneLevel" + n, true)[0])).Text = "";
                    ((ComboBox)(Controls.Find("comboBoxSetColorSceneCCT" + n, true)[0])).Text = "";
                    ((HScrollBar)(Controls.Find("hScrollBarSetColorSceneLevel" + n, true)[0])).Value = 0;
                    ((HScrollBar)(Controls.Find("hScrollBarSetColorSceneLevel" + n, true)[0])).Enabled = false;
                }
                // Pumps messages after each scene so every row appears as soon as it is read, not
                // only at the end of all 16 queries.
                Application.DoEvents();
            }

            // The wait cursor set at the start is restored only here, after all 16 scenes.
            this.Cursor = Cursors.Default;
        }



        //Send temporary color temperature for a scene
        private void sendColorTemperatureTemp(byte daliAddress, Control control)
        {
            // Accepts a kelvin value from 2500 to 7000 inclusive, or the literal MASK. Empty text
            // or an out-of-range number sends nothing and returns without any message, so the
            // caller's later commands still run.
            if ((control.Text != "") && ((GetDecStringToInt(control.Text) <= 7000 && GetDecStringToInt(control.Text) >= 2500) || control.Text == "MASK"))
            {
                long CTValue;

                if (control.Text == "MASK")
                {
                    // 65535 puts 0xFF into both DTR and DTR1.
                    CTValue = 65535;      //Send mask
                }
                else
                {
                    CTValue = GetDecStringToInt(control.Text);
                    // Integer division turns kelvin into mirek, e.g. 6500 gives 153, 2500 gives
                    // 400 and 7000 gives 142.
                    CTValue = 1000000 / CTValue;
                }

                byte cmdPrefix;
                bool cmdSendTwice;
                bool cmdIsQuery;
                byte cmdCommandCode;
                findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                // The DTR command's own code byte is replaced by the data byte, which is the low
                // byte of the mirek value, e.g. 400 (0x190) gives 0x90.
                cmdCommandCode = (byte)(CTValue & 0x00FF);
                byte recValue;
                byte recType;
                // Both data-register writes are sent with the prefix alone, with no device address
                // merged in; only the final extended command carries daliAddress.
                WriteToDali(cmdPrefix, 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);     //Send first part

                findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_1, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                // The high byte goes to DTR1, e.g. 400 gives 0x01, and 153 (6500 K) gives 0.
                cmdCommandCode = (byte)(CTValue >> 8);
                WriteToDali(cmdPrefix, 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);     //Send second part

                // The extended command is sent last, after both registers are loaded; sending it
                // earlier would use whatever the registers held before.
                WriteToDaliExtendedCmd(dali_cmd_number.DALI_CMD_APP_EXTENDED_231, daliAddress, 8, out recValue, out recType);
            }
        }


        //Save color temperature scenes 
        private void buttonColorTemperatureSceneSave_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // For each of the 16 colour scenes, a ticked box stores the current bar level after
            // first sending the CCT, and an unticked box removes the device from that scene.
            for (byte n = 0; n < 16; n++)
            {
                if (((CheckBox)(Controls.Find("checkBoxColorScene" + n, true)[0])).Checked)
                {
                    // The CCT goes out as a temporary colour before the level and the store
                    // command for scene n. If the CCT text fails validation, nothing is sent for
                    // it and the store still goes ahead with the level only.
                    sendColorTemperatureTemp(selectedDaliAddress, ((ComboBox)(Controls.Find("comboBoxSetColorSceneCCT" + n, true)[0])));

                    byte cmdPrefix;
                    byte cmdCommandCode;
                    bool cmdSendTwice;
                    bool cmdIsQuery;
                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                    // The bar value, cast to a byte, becomes the DTR data, e.g. 254 gives 0xFE.
                    cmdCommandCode = (byte)(((HScrollBar)(Controls.Find("hScrollBarSetColorSceneLevel" + n, true)[0])).Value);     //Get value from HScroll

                    byte recValue;
                    byte recType;
                    WriteToDali(cmdPrefix, 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);
                    // The store commands are consecutive enum members counted from scene 0, so
                    // adding n selects scene n.
                    int cmdCode = (int)dali_cmd_number.DALI_CMD_STORE_DTR_AS_SCENE_0 + n;      //Store scene

                    findDaliCmdDetails((dali_cmd_number)cmdCode, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                    // The prefix from the lookup is not used here; 1 is OR'ed into the selected
                    // address instead.
                    WriteToDali((byte)(selectedDaliAddress | 1), 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);     // address 1 because of extended address
                }
                else
                {
                    // The remove commands are also consecutive from scene 0, so adding n selects
                    // scene n's remove.
                    int cmdCode = (int)dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_0 + n;      //Remove from scene

                    byte cmdPrefix;
                    byte cmdCommandCode;
                    bool cmdSendTwice;
                    bool cmdIsQuery;
                    findDaliCmdDetails((dali_cmd_number)cmdCode, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                    byte recValue;
                    byte recType;
                    WriteToDali((byte)(selectedDaliAddress | 1), 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);     // address 1 because of extended address
                }
                // Waits 100 ms after each scene, so a full save takes at least 1.6 s plus bus
                // time, with the UI thread blocked throughout.
                Thread.Sleep(100);
            }
            this.Cursor = Cursors.Default;

        }



        //Read color temperature range 
        private void buttonColorTemperatureRangeRead_Click(object sender, EventArgs e)
        {
            long recValue;
            // Clears all four boxes first, so a read that gets no reply leaves its box blank
            // instead of showing an earlier value.
            comboBoxPhyWarmestColorTemperature.Text = "";
            comboBoxWarmestColorTemperature.Text = "";
            comboBoxCoolestColorTemperature.Text = "";
            comboBoxPhyCoolestColorTemperature.Text = "";

            this.Cursor = Cursors.WaitCursor;

            // Lets the cleared boxes repaint before the four blocking reads.
            Application.DoEvents();

            byte recType;
            //Read physical warmest color temperature
            readColorTemperatureValue(selectedDaliAddress, 0x83, out recValue, out recType);
            // Each of the four reads follows the same pattern: YES with 65535 shows MASK, YES with
            // another value shows kelvin truncated to hundreds, and any other reply type leaves
            // the box empty.
            if (recType == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                if (recValue == 65535)
                {
                    comboBoxPhyWarmestColorTemperature.Text = "MASK";
                }
                else
                {
                    // For example, a reply of 370 mirek gives 1000000 / 370 = 2702, shown as 2700.
                    comboBoxPhyWarmestColorTemperature.Text = (((1000000 / recValue) / 100) * 100).ToString();
                }
            }
            else
            {
                comboBoxPhyWarmestColorTemperature.Text = "";
            }
            // Refresh repaints this box at once, because the handler holds the UI thread until all
            // four reads are done.
            comboBoxPhyWarmestColorTemperature.Refresh();

            //Read warmest color temperature
            readColorTemperatureValue(selectedDaliAddress, 0x82, out recValue, out recType);
            if (recType == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                if (recValue == 65535)
                {
                    comboBoxWarmestColorTemperature.Text = "MASK";
                }
                else
                {
                    comboBoxWarmestColorTemperature.Text = (((1000000 / recValue) / 100) * 100).ToString();
                }
            }
            else
            {
                comboBoxWarmestColorTemperature.Text = "";
            }
            comboBoxWarmestColorTemperature.Refresh();

            //Read coolest color temperature
            readColorTemperatureValue(selectedDaliAddress, 0x80, out recValue, out recType);
            if (recType == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                if (recValue == 65535)
                {
                    comboBoxCoolestColorTemperature.Text = "MASK";
                }
                else
                {
                    // For example, a reply of 142 mirek gives 1000000 / 142 = 7042, shown as 7000.
                    comboBoxCoolestColorTemperature.Text = (((1000000 / recValue) / 100) * 100).ToString();
                }
            }
            else
            {
                comboBoxCoolestColorTemperature.Text = "";
            }
            comboBoxCoolestColorTemperature.Refresh();

            //Read physical coolest color temperature
            readColorTemperatureValue(selectedDaliAddress, 0x81, out recValue, out recType);
            if (recType == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                if (recValue == 65535)
                {
                    comboBoxPhyCoolestColorTemperature.Text = "MASK";
                }
                else
                {
                    comboBoxPhyCoolestColorTemperature.Text = (((1000000 / recValue) / 100) * 100).ToString();
                }
            }
            else
            {
                comboBoxPhyCoolestColorTemperature.Text = "";
            }
            comboBoxPhyCoolestColorTemperature.Refresh();

            // The cursor goes back to default even if some of the reads returned no value.
            this.Cursor = Cursors.Default;
        }



        //Save color temperature saveColorTemperatureLimitValue 
        private void saveColorTemperatureLimitValue(byte daliAddress, byte dtr2, Control control)
        {
            // Uses the same validation as sendColorTemperatureTemp: 2500 to 7000 K or MASK. Any
            // other text writes nothing.
            if ((control.Text != "") && ((GetDecStringToInt(control.Text) <= 7000 && GetDecStringToInt(control.Text) >= 2500) || control.Text == "MASK"))
            {
                long CTValue;

                if (control.Text == "MASK")
                {
                    CTValue = 65535;      //Send mask 0xFFFF
                }
                else
                {
                    CTValue = GetDecStringToInt(control.Text);
                    // Kelvin is converted to mirek by integer division, e.g. 2700 gives 370, and
                    // 370 reads back as 2700.
                    CTValue = 1000000 / CTValue;
                }

                byte cmdPrefix;
                bool cmdSendTwice;
                bool cmdIsQuery;
                byte cmdCommandCode;
                findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                // The low byte of the mirek value goes to DTR, e.g. 370 (0x172) gives 0x72.
                cmdCommandCode = (byte)(CTValue & 0x00FF);
                byte recValue;
                byte recType;
                WriteToDali(cmdPrefix, 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);     //Send first part

                findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_1, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                // The high byte goes to DTR1, e.g. 370 gives 0x01.
                cmdCommandCode = (byte)(CTValue >> 8);
                WriteToDali(cmdPrefix, 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);     //Send second part

                findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_2, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                // DTR2 carries the dtr2 argument, which is 0 to 3 from the callers in this class;
                // the callers' comments pair each value with one of the four limits.
                cmdCommandCode = dtr2;     //Third part has the value DTR
                WriteToDali(cmdPrefix, 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);

                // The extended command is sent only after DTR, DTR1 and DTR2 are all loaded, so
                // the three writes above must come first and in full.
                WriteToDaliExtendedCmd(dali_cmd_number.DALI_CMD_APP_EXTENDED_242, daliAddress, 8, out recValue, out recType);
            }
        }



        //Save color temperature range 
        private void buttonColorTemperatureRangeSaveAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            //Save physical warmest color temperature
            //Send 3 to address register
            saveColorTemperatureLimitValue(selectedDaliAddress, 3, comboBoxPhyWarmestColorTemperature);
            // Waits 100 ms after each of the four limit writes, 400 ms in all. A box that fails
            // validation is skipped, but its pause still runs.
            Thread.Sleep(100);
            //Save warmest color temperature
            //Send 1 to address register
            saveColorTemperatureLimitValue(selectedDaliAddress, 1, comboBoxWarmestColorTemperature);
            Thread.Sleep(100);
            //Save physical coolest color temperature
            //Send 2 to address register
            saveColorTemperatureLimitValue(selectedDaliAddress, 2, comboBoxPhyCoolestColorTemperature);
            Thread.Sleep(100);
            //Save coolest color temperature
            //Send 0 to address register
            saveColorTemperatureLimitValue(selectedDaliAddress, 0, comboBoxCoolestColorTemperature);
            Thread.Sleep(100);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The four single-limit buttons call the same routine with the same dtr2 values as the
        /// save-all handler, but without the pauses.
        /// </summary>
        private void buttonPhyWarmestColorTemperatureSave_Click(object sender, EventArgs e)
        {
            //Save physical warmest color temperature
            //Send 3 to address register
            saveColorTemperatureLimitValue(selectedDaliAddress, 3, comboBoxPhyWarmestColorTemperature);
        }


        private void buttonWarmestColorTemperatureSave_Click(object sender, EventArgs e)
        {
            //Save warmest color temperature
            //Send 1 to address register
            saveColorTemperatureLimitValue(selectedDaliAddress, 1, comboBoxWarmestColorTemperature);
        }

        private void buttonCoolestColorTemperatureSave_Click(object sender, EventArgs e)
        {
            //Save coolest color temperature
            //Send 0 to address register
            saveColorTemperatureLimitValue(selectedDaliAddress, 0, comboBoxCoolestColorTemperature);
        }

        private void buttonPhyCoolestColorTemperatureSave_Click(object sender, EventArgs e)
        {
            //Save physical coolest color temperature
            //Send 2 to address register
            saveColorTemperatureLimitValue(selectedDaliAddress, 2, comboBoxPhyCoolestColorTemperature);
        }




        //Read DALI group 
        private void buttonGroupRead_Click(object sender, EventArgs e)
        {

            this.Cursor = Cursors.WaitCursor;
            byte cmdPrefix;
            byte cmdCommandCode;
            bool cmdSendTwice;
            bool cmdIsQuery;
            byte recValue;
            byte recType;

            // Unticks all 16 group boxes first, so a query that gets no YES reply leaves its eight
            // groups shown as not set.
            for (byte n = 0; n < 16; n++)
            {
                ((CheckBox)(Controls.Find("checkBoxGroup" + n, true)[0])).Checked = false;
            }
            Application.DoEvents();

            //Query_groups_0_7
            findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_GROUPS_0_7, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
            // The reply to this query is a bitmask for groups 0 to 7.
            WriteToDali((byte)(selectedDaliAddress | cmdPrefix), 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);


            //Decode reply to checkbox
            if (recType == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                // Bit i maps to group i; for example, a reply of 0x05 ticks groups 0 and 2 and
                // unticks the rest.
                for (byte i = 0; i < 8; i++)
                {
                    if (((recValue >> i) & 0x01) == 1)
                    {
                        ((CheckBox)(Controls.Find("checkBoxGroup" + i, true)[0])).Checked = true;
                    }
                    else
                    {
                        ((CheckBox)(Controls.Find("checkBoxGroup" + i, true)[0])).Checked = false;
                    }
                }
            }

            //Query_groups_8_15
            findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_GROUPS_8_15, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
            // The second query's reply is the bitmask for groups 8 to 15, sent the same way as the
            // first.
            WriteToDali((byte)(selectedDaliAddress | cmdPrefix), 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);


            //Decode reply to checkbox
            if (recType == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                // Bit i − 8 maps to group i; for example, a reply of 0x81 ticks groups 8 and 15.
                for (byte i = 8; i < 16; i++)
                {
                    if (((recValue >> (i - 8)) & 0x01) == 1)
                    {
                        ((CheckBox)(Controls.Find("checkBoxGroup" + i, true)[0])).Checked = true;
                    }
                    else
                    {
                        ((CheckBox)(Controls.Find("checkBoxGroup" + i, true)[0])).Checked = false;
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }


        //write DALI group 
        private void buttonGroupSave_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Sends one add or remove command for each of the 16 groups, so every group gets an
            // explicit command whether or not it changed; unlike the scene saves, there is no
            // pause between commands.
            for (byte n = 0; n < 16; n++)
            {
                if (((CheckBox)(Controls.Find("checkBoxGroup" + n, true)[0])).Checked)
                {
                    // The add-to-group commands are consecutive enum members from group 0, so
                    // adding n selects group n.
                    int cmdCode = (int)dali_cmd_number.DALI_CMD_ADD_TO_GROUP_0 + n;      //Add to group

                    byte cmdPrefix;
                    byte cmdCommandCode;
                    bool cmdSendTwice;
                    bool cmdIsQuery;
                    findDaliCmdDetails((dali_cmd_number)cmdCode, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                    byte recValue;
                    byte recType;
                    // As in the scene saves, the looked-up prefix is not used, and 1 is OR'ed into
                    // the selected address.
                    WriteToDali((byte)(selectedDaliAddress | 1), 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);     // address 1 because of extended address
                }
                else
                {
                    // The remove-from-group commands are also consecutive from group 0, so adding
                    // n selects group n.
                    int cmdCode = (int)dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_0 + n;      //Remove from group

                    byte cmdPrefix;
                    byte cmdCommandCode;
                    bool cmdSendTwice;
                    bool cmdIsQuery;
                    findDaliCmdDetails((dali_cmd_number)cmdCode, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                    byte recValue;
                    byte recType;
                    WriteToDali((byte)(selectedDaliAddress | 1), 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);     //address 1 because of extended adress
                }
            }
            this.Cursor = Cursors.Default;
        }



        //Read DALI scene 
        private void buttonSceneRead_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            //Clear data first
            for (byte n = 0; n < 16; n++)
            {
                ((CheckBox)(Controls.Find("checkBoxScene" + n, true)[0])).Checked = false;
                ((TextBox)(Controls.Find("textBoxSetScene" + n, true)[0])).Text = "";
                ((HScrollBar)(Controls.Find("hScrollBarSceneLevel" + n, true)[0])).Value = 0;
                ((HScrollBar)(Controls.Find("hScrollBarSceneLevel" + n, true)[0])).Enabled = false;                
            }
            Application.DoEvents();

            // Works like the colour-scene read but without the CCT step: each of the 16 scenes is
            // queried, then ticked with its level, shown as MASK for 255, or blanked when no YES
            // reply comes back.
            for (byte n = 0; n < 16; n++)
            {
                int cmdCode = (int)dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_0 + n;      //Read scene level

                byte cmdPrefix;
                byte cmdCommandCode;
                bool cmdSendTwice;
                bool cmdIsQuery;
                findDaliCmdDetails((dali_cmd_number)cmdCode, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                byte recValue;
                byte recType;
                WriteToDali((byte)(selectedDaliAddress | cmdPrefix), 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);

                if (recType == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
                {
                    // 255 means no level is stored for scene n, so the row stays unticked and its
                    // bar is disabled at 0.
                    if (recValue == 255)
                    {
                        ((CheckBox)(Controls.Find("checkBoxScene" + n, true)[0])).Checked = false;
                        ((TextBox)(Controls.Find("textBoxSetScene" + n, true)[0])).Text = "MASK";
                        ((HScrollBar)(Controls.Find("hScrollBarSceneLevel" + n, true)[0])).Value = 0;
                        ((HScrollBar)(Controls.Find("hScrollBarSceneLevel" + n, true)[0])).Enabled = false;
                    }
                    else
                    {
                        ((CheckBox)(Controls.Find("checkBoxScene" + n, true)[0])).Checked = true;
                        // Linear mode shows value × 100 / 254 with one decimal, e.g. 254 gives
                        // "254[100.0%]"; otherwise logLevelToPersent is indexed by the level,
                        // which is 0 to 254 here.
                        if (checkBoxLinear.Checked)
                        {
                            ((TextBox)(Controls.Find("textBoxSetScene" + n, true)[0])).Text = recValue.ToString() + "[" + ((recValue * 100.0) / 254.0).ToString("F1") + "%]";
                        }
                        else
                        {
                            ((TextBox)(Controls.Find("textBoxSetScene" + n, true)[0])).Text = recValue.ToString() + "[" + logLevelToPersent[recValue] + "%]";                            
                        }
                        ((HScrollBar)(Controls.Find("hScrollBarSceneLevel" + n, true)[0])).Enabled = true;
                        ((HScrollBar)(Controls.Find("hScrollBarSceneLevel" + n, true)[0])).Value = recValue;
                    }
                }
                else
                {
                    ((CheckBox)(Controls.Find("checkBoxScene" + n, true)[0])).Checked = false;
                    ((TextBox)(Controls.Find("textBoxSetScene" + n, true)[0])).Text = "";                    
                    ((HScrollBar)(Controls.Find("hScrollBarSceneLevel" + n, true)[0])).Value = 0;
                    ((HScrollBar)(Controls.Find("hScrollBarSceneLevel" + n, true)[0])).Enabled = false;
                }

                // Pumps messages after each scene so every row repaints as soon as it is read.
                Application.DoEvents();
            }

            this.Cursor = Cursors.Default;
        }

        //Save DALI scene
        private void buttonSceneSave_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            for (byte n = 0; n < 16; n++)
            {
                // Works like the colour-scene save without the CCT: a ticked scene loads the bar
                // level into DTR and stores it as scene n, and an unticked scene is removed.
                if (((CheckBox)(Controls.Find("checkBoxScene" + n, true)[0])).Checked)
                {                  

                        byte cmdPrefix;
                        byte cmdCommandCode;
                        bool cmdSendTwice;
                        bool cmdIsQuery;
                        findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                        // The bar value becomes the DTR data byte, e.g. a bar at 127 gives 0x7F.
                        cmdCommandCode = (byte)(((HScrollBar)(Controls.Find("hScrollBarSceneLevel" + n, true)[0])).Value);     //Get value from HScroll

                        byte recValue;
                        byte recType;
                        // The DTR write is sent with the prefix alone; the store command that
                        // follows carries the device address.
                        WriteToDali(cmdPrefix, 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);
                        int cmdCode = (int)dali_cmd_number.DALI_CMD_STORE_DTR_AS_SCENE_0 + n;      //Store scene

                        findDaliCmdDetails((dali_cmd_number)cmdCode, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                        WriteToDali((byte)(selectedDaliAddress | 1), 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);     // address 1 because of extended address
  
                }
                else
                {
                    int cmdCode = (int)dali_cmd_number.DALI_CMD_REMOVE_FROM_SCENE_0 + n;      //Remove from scene

                    byte cmdPrefix;
                    byte cmdCommandCode;
                    bool cmdSendTwice;
                    bool cmdIsQuery;
                    findDaliCmdDetails((dali_cmd_number)cmdCode, out cmdPrefix, out cmdCommandCode, out cmdSendTwice, out cmdIsQuery);
                    byte recValue;
                    byte recType;
                    WriteToDali((byte)(selectedDaliAddress | 1), 0, cmdCommandCode, cmdSendTwice, true, out recValue, out recType);     // address 1 because of extended address
                }
                // Waits 100 ms after each scene, so saving all 16 blocks the UI for at least 1.6
                // s.
                Thread.Sleep(100);
            }
            this.Cursor = Cursors.Default;
        }





        /// <summary>
        /// Updates scene 0's level text from the bar and sends the same level to the selected
        /// device at once, so the light follows the bar while it is dragged. The handlers for
        /// scenes 0 to 8 all write the shared Value_ARC field, so it holds the level of whichever
        /// bar moved last.
        /// </summary>
        private void hScrollBarSceneLevel0_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                // In linear mode the percent is value × 100 / 254 with one decimal, e.g. 64 gives
                // "64[25.2%]".
                textBoxSetScene0.Text = hScrollBarSceneLevel0.Value.ToString() + "[" + ((hScrollBarSceneLevel0.Value * 100.0) / 254.0).ToString("F1") + "%]";
            }
            else            
            {
                // In non-linear mode the percent comes from logLevelToPersent indexed by the bar
                // value, so the bar's range has to stay within that table.
                textBoxSetScene0.Text = hScrollBarSceneLevel0.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel0.Value] + "%]";
            }

            Value_ARC = (byte)hScrollBarSceneLevel0.Value;
            // The linear flag is passed with the level so setLevelDap gets the same mode that was
            // used for the text.
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Same as the scene 0 handler, using the scene 1 bar and text box.
        /// </summary>
        private void hScrollBarSceneLevel1_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene1.Text = hScrollBarSceneLevel1.Value.ToString() + "[" + ((hScrollBarSceneLevel1.Value * 100.0) / 254.0).ToString("F1") + "%]";
            }
            else            
            {
                textBoxSetScene1.Text = hScrollBarSceneLevel1.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel1.Value] + "%]";
            }

            Value_ARC = (byte)hScrollBarSceneLevel1.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Same as the scene 0 handler, using the scene 2 bar and text box.
        /// </summary>
        private void hScrollBarSceneLevel2_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene2.Text = hScrollBarSceneLevel2.Value.ToString() + "[" + ((hScrollBarSceneLevel2.Value * 100.0) / 254.0).ToString("F1") + "%]";
            }
            else            
            {
                textBoxSetScene2.Text = hScrollBarSceneLevel2.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel2.Value] + "%]";
            }

            Value_ARC = (byte)hScrollBarSceneLevel2.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Same as the scene 0 handler, using the scene 3 bar and text box.
        /// </summary>
        private void hScrollBarSceneLevel3_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene3.Text = hScrollBarSceneLevel3.Value.ToString() + "[" + ((hScrollBarSceneLevel3.Value * 100.0) / 254.0).ToString("F1") + "%]";
            }
            else            
            {
                textBoxSetScene3.Text = hScrollBarSceneLevel3.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel3.Value] + "%]";
            }

            Value_ARC = (byte)hScrollBarSceneLevel3.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);

        }

        /// <summary>
        /// Same as the scene 0 handler, using the scene 4 bar and text box.
        /// </summary>
        private void hScrollBarSceneLevel4_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene4.Text = hScrollBarSceneLevel4.Value.ToString() + "[" + ((hScrollBarSceneLevel4.Value * 100.0) / 254.0).ToString("F1") + "%]";
            }
            else            
            {
                textBoxSetScene4.Text = hScrollBarSceneLevel4.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel4.Value] + "%]";
            }

            Value_ARC = (byte)hScrollBarSceneLevel4.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);

        }

        /// <summary>
        /// Same as the scene 0 handler, using the scene 5 bar and text box.
        /// </summary>
        private void hScrollBarSceneLevel5_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene5.Text = hScrollBarSceneLevel5.Value.ToString() + "[" + ((hScrollBarSceneLevel5.Value * 100.0) / 254.0).ToString("F1") + "%]";
            }
            else            
            {
                textBoxSetScene5.Text = hScrollBarSceneLevel5.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel5.Value] + "%]";
            }

            Value_ARC = (byte)hScrollBarSceneLevel5.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Same as the scene 0 handler, using the scene 6 bar and text box.
        /// </summary>
        private void hScrollBarSceneLevel6_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene6.Text = hScrollBarSceneLevel6.Value.ToString() + "[" + ((hScrollBarSceneLevel6.Value * 100.0) / 254.0).ToString("F1") + "%]";
            }
            else            
            {
                textBoxSetScene6.Text = hScrollBarSceneLevel6.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel6.Value] + "%]";
            }

            Value_ARC = (byte)hScrollBarSceneLevel6.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Same as the scene 0 handler, using the scene 7 bar and text box.
        /// </summary>
        private void hScrollBarSceneLevel7_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene7.Text = hScrollBarSceneLevel7.Value.ToString() + "[" + ((hScrollBarSceneLevel7.Value * 100.0) / 254.0).ToString("F1") + "%]";
            }
            else            
            {
                textBoxSetScene7.Text = hScrollBarSceneLevel7.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel7.Value] + "%]";
            }

            Value_ARC = (byte)hScrollBarSceneLevel7.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Same as the scene 0 handler, using the scene 8 bar and text box.
        /// </summary>
        private void hScrollBarSceneLevel8_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene8.Text = hScrollBarSceneLevel8.Value.ToString() + "[" + ((hScrollBarSceneLevel8.Value * 100.0) / 254.0).ToString("F1") + "%]";
            }
            else            
            {
                textBoxSetScene8.Text = hScrollBarSceneLevel8.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel8.Value] + "%]";
            }

            Value_ARC = (byte)hScrollBarSceneLevel8.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }
    }
}
