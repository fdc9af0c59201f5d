/*
 * Handles the scene-level controls and the read-back of a DALI device's stored variables for the
 * main form. Each scene scroll bar handler formats its value as a level and percentage in the
 * matching text box, stores it in the shared Value_ARC field and sends it to selectedDaliAddress
 * through setLevelDap, so moving a bar changes the lamp live. Each scene check box switches
 * between an enabled bar preset to 254 and the text MASK. The read button blanks every display
 * field, then runs a fixed series of queries through findDaliCmdDetails and WriteToDali, or
 * WriteToDaliExtendedCmd for device-type-specific values. Each reply is decoded into its control
 * only when the returned status is DALI_QUERY_VALUE_YES.
 */
using System;
using System.Windows.Forms;


namespace DaliController
{
    public partial class DaliForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Scene 9 slider: shows the chosen level in textBoxSetScene9 and drives the selected
        /// device to it at once. With Linear checked the percentage is computed; otherwise it is
        /// looked up in logLevelToPersent, indexed by the raw bar value, so that table must have an
        /// entry for every value the bar can reach.
        /// </summary>
        private void hScrollBarSceneLevel9_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                // The linear percentage scales 0..254 to 0..100 with one decimal; e.g. a value of
                // 127 gives 127 * 100 / 254 = 50.0 and the text 127[50.0%]. The double cast keeps
                // the fraction that integer division would drop.
                textBoxSetScene9.Text = hScrollBarSceneLevel9.Value.ToString() + "[" + (((double)hScrollBarSceneLevel9.Value) * 100 / 254).ToString("F1") + "%]";
            }
            else
            {
                // The table entry is appended as it is, so the table's own contents decide the
                // digits shown.
                textBoxSetScene9.Text = hScrollBarSceneLevel9.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel9.Value] + "%]";
            }
            // Value_ARC is a form-wide field written by every scene slider handler, so it holds
            // the level from whichever bar moved last. The byte cast keeps only the low eight
            // bits, which loses nothing while the bar's range stays within 0..255.
            Value_ARC = (byte)hScrollBarSceneLevel9.Value;
            // Runs on every Scroll event, so a drag sends one level per event to the selected
            // address; the Linear flag is passed along unchanged with the address and level.
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 10 slider, same steps as scene 9: format into textBoxSetScene10, update Value_ARC,
        /// then send the level to the selected address.
        /// </summary>
        private void hScrollBarSceneLevel10_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                // At the ends of the range the linear text reads 0[0.0%] for 0 and 254[100.0%] for
                // 254.
                textBoxSetScene10.Text = hScrollBarSceneLevel10.Value.ToString() + "[" + (((double)hScrollBarSceneLevel10.Value) * 100 / 254).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetScene10.Text = hScrollBarSceneLevel10.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel10.Value] + "%]";
            }
            // The level is stored before the send, so Value_ARC already holds it while setLevelDap
            // runs.
            Value_ARC = (byte)hScrollBarSceneLevel10.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 11 slider; only the bar and text box differ from the scene 9 handler.
        /// </summary>
        private void hScrollBarSceneLevel11_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                // e.g. a value of 64 gives 64 * 100 / 254 = 25.196..., shown as 64[25.2%] after
                // rounding to one decimal.
                textBoxSetScene11.Text = hScrollBarSceneLevel11.Value.ToString() + "[" + (((double)hScrollBarSceneLevel11.Value) * 100 / 254).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetScene11.Text = hScrollBarSceneLevel11.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel11.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSceneLevel11.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 12 slider; formats into textBoxSetScene12, then updates Value_ARC and sends the
        /// level.
        /// </summary>
        private void hScrollBarSceneLevel12_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene12.Text = hScrollBarSceneLevel12.Value.ToString() + "[" + (((double)hScrollBarSceneLevel12.Value) * 100 / 254).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetScene12.Text = hScrollBarSceneLevel12.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel12.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSceneLevel12.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 13 slider; the text box update comes first, so the display changes even before
        /// setLevelDap returns.
        /// </summary>
        private void hScrollBarSceneLevel13_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene13.Text = hScrollBarSceneLevel13.Value.ToString() + "[" + (((double)hScrollBarSceneLevel13.Value) * 100 / 254).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetScene13.Text = hScrollBarSceneLevel13.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel13.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSceneLevel13.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 14 slider; the same Linear choice picks computed or table percentages.
        /// </summary>
        private void hScrollBarSceneLevel14_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene14.Text = hScrollBarSceneLevel14.Value.ToString() + "[" + (((double)hScrollBarSceneLevel14.Value) * 100 / 254).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetScene14.Text = hScrollBarSceneLevel14.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel14.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSceneLevel14.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 15 slider, the last of the handlers that share Value_ARC and send through
        /// setLevelDap.
        /// </summary>
        private void hScrollBarSceneLevel15_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetScene15.Text = hScrollBarSceneLevel15.Value.ToString() + "[" + (((double)hScrollBarSceneLevel15.Value) * 100 / 254).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetScene15.Text = hScrollBarSceneLevel15.Value.ToString() + "[" + logLevelToPersent[hScrollBarSceneLevel15.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSceneLevel15.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }



        /// <summary>
        /// Scene 0 check box: when checked, the bar is enabled and preset to 254 with its text set
        /// to match; when unchecked, the bar is disabled and the text shows MASK. Setting Value in
        /// code raises ValueChanged but not Scroll, so this preset is not sent to the device.
        /// </summary>
        private void checkBoxScene0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene0.Checked)
            {
                hScrollBarSceneLevel0.Enabled = true;
                hScrollBarSceneLevel0.Value = 254;
                // The text is a fixed string rather than computed, so it consults neither Linear
                // nor logLevelToPersent.
                textBoxSetScene0.Text = "254" + "[100%]";
            }
            else
            {
                // The bar keeps its previous Value while disabled; only the text changes to MASK.
                hScrollBarSceneLevel0.Enabled = false;
                textBoxSetScene0.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 1 check box; same enable-and-preset or disable-and-MASK switch as scene 0.
        /// </summary>
        private void checkBoxScene1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene1.Checked)
            {
                hScrollBarSceneLevel1.Enabled = true;
                hScrollBarSceneLevel1.Value = 254;
                textBoxSetScene1.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel1.Enabled = false;
                textBoxSetScene1.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 2 check box; checking it again always resets the bar to 254, discarding any
        /// earlier position.
        /// </summary>
        private void checkBoxScene2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene2.Checked)
            {
                hScrollBarSceneLevel2.Enabled = true;
                hScrollBarSceneLevel2.Value = 254;
                textBoxSetScene2.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel2.Enabled = false;
                textBoxSetScene2.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 3 check box.
        /// </summary>
        private void checkBoxScene3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene3.Checked)
            {
                hScrollBarSceneLevel3.Enabled = true;
                hScrollBarSceneLevel3.Value = 254;
                textBoxSetScene3.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel3.Enabled = false;
                textBoxSetScene3.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 4 check box; unchecking leaves the scroll bar value untouched.
        /// </summary>
        private void checkBoxScene4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene4.Checked)
            {
                hScrollBarSceneLevel4.Enabled = true;
                hScrollBarSceneLevel4.Value = 254;
                textBoxSetScene4.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel4.Enabled = false;
                textBoxSetScene4.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 5 check box.
        /// </summary>
        private void checkBoxScene5_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene5.Checked)
            {
                hScrollBarSceneLevel5.Enabled = true;
                hScrollBarSceneLevel5.Value = 254;
                textBoxSetScene5.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel5.Enabled = false;
                textBoxSetScene5.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 6 check box.
        /// </summary>
        private void checkBoxScene6_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene6.Checked)
            {
                hScrollBarSceneLevel6.Enabled = true;
                hScrollBarSceneLevel6.Value = 254;
                textBoxSetScene6.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel6.Enabled = false;
                textBoxSetScene6.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 7 check box.
        /// </summary>
        private void checkBoxScene7_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene7.Checked)
            {
                hScrollBarSceneLevel7.Enabled = true;
                hScrollBarSceneLevel7.Value = 254;
                textBoxSetScene7.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel7.Enabled = false;
                textBoxSetScene7.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 8 check box.
        /// </summary>
        private void checkBoxScene8_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene8.Checked)
            {
                hScrollBarSceneLevel8.Enabled = true;
                hScrollBarSceneLevel8.Value = 254;
                textBoxSetScene8.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel8.Enabled = false;
                textBoxSetScene8.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 9 check box; the scene 9 slider handler above overwrites textBoxSetScene9 with the
        /// formatted level on the next user scroll.
        /// </summary>
        private void checkBoxScene9_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene9.Checked)
            {
                hScrollBarSceneLevel9.Enabled = true;
                // Assigning 254 here does not call hScrollBarSceneLevel9_Scroll, so Value_ARC and
                // the device level stay as they were.
                hScrollBarSceneLevel9.Value = 254;
                textBoxSetScene9.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel9.Enabled = false;
                textBoxSetScene9.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 10 check box.
        /// </summary>
        private void checkBoxScene10_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene10.Checked)
            {
                hScrollBarSceneLevel10.Enabled = true;
                hScrollBarSceneLevel10.Value = 254;
                textBoxSetScene10.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel10.Enabled = false;
                textBoxSetScene10.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 11 check box.
        /// </summary>
        private void checkBoxScene11_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene11.Checked)
            {
                hScrollBarSceneLevel11.Enabled = true;
                hScrollBarSceneLevel11.Value = 254;
                textBoxSetScene11.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel11.Enabled = false;
                textBoxSetScene11.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 12 check box.
        /// </summary>
        private void checkBoxScene12_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene12.Checked)
            {
                hScrollBarSceneLevel12.Enabled = true;
                hScrollBarSceneLevel12.Value = 254;
                textBoxSetScene12.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel12.Enabled = false;
                textBoxSetScene12.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 13 check box.
        /// </summary>
        private void checkBoxScene13_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene13.Checked)
            {
                hScrollBarSceneLevel13.Enabled = true;
                hScrollBarSceneLevel13.Value = 254;
                textBoxSetScene13.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel13.Enabled = false;
                textBoxSetScene13.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 14 check box.
        /// </summary>
        private void checkBoxScene14_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene14.Checked)
            {
                hScrollBarSceneLevel14.Enabled = true;
                hScrollBarSceneLevel14.Value = 254;
                textBoxSetScene14.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel14.Enabled = false;
                textBoxSetScene14.Text = "MASK";
            }

        }

        /// <summary>
        /// Scene 15 check box, the last of the sixteen.
        /// </summary>
        private void checkBoxScene15_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxScene15.Checked)
            {
                hScrollBarSceneLevel15.Enabled = true;
                hScrollBarSceneLevel15.Value = 254;
                textBoxSetScene15.Text = "254" + "[100%]";
            }
            else
            {
                hScrollBarSceneLevel15.Enabled = false;
                textBoxSetScene15.Text = "MASK";
            }

        }


        /// <summary>
        /// Blanks every field that buttonReadVariables_Click fills, including the status labels and
        /// the extended fields, so the display starts empty before the queries refill it one field
        /// at a time.
        /// </summary>
        private void clearVariables()
        {
            textBoxActualDimLevel.Text = "";
            comboBoxPowerOnLevel.Text = "";
            comboBoxSystemFailureLevel.Text = "";
            comboBoxMinLevel.Text = "";
            comboBoxMaxLevel.Text = "";
            comboBoxFadeRate.Text = "";
            comboBoxFadeTime.Text = "";
            textBoxDTR.Text = "";
            textBoxRandomAddressH.Text = "";
            textBoxRandomAddressM.Text = "";
            textBoxRandomAddressL.Text = "";
            textBoxGroup0_7.Text = "";
            textBoxGroup8_15.Text = "";
            textBoxScene0.Text = "";
            textBoxScene1.Text = "";
            textBoxScene2.Text = "";
            textBoxScene3.Text = "";
            textBoxScene4.Text = "";
            textBoxScene5.Text = "";
            textBoxScene6.Text = "";
            textBoxScene7.Text = "";
            textBoxScene8.Text = "";
            textBoxScene9.Text = "";
            textBoxScene10.Text = "";
            textBoxScene11.Text = "";
            textBoxScene12.Text = "";
            textBoxScene13.Text = "";
            textBoxScene14.Text = "";
            textBoxScene15.Text = "";
            textBoxStatus.Text = "";
            textBoxVersionNumber.Text = "";
            textBoxDeviceType.Text = "";
            textBoxPhysicalMinLevel.Text = "";
            labelStatusReady.Text = "";
            labelStatusLampFailure.Text = "";
            labelStatusLampOn.Text = "";
            labelStatusLimitViolation.Text = "";
            labelStatusFadeActive.Text = "";
            labelStatusResetState.Text = "";
            labelStatusAddressMissing.Text = "";
            labelStatusPowerOnLevel.Text = "";
            comboBoxDimmingCurve.Text = "";
            comboBoxFastFadeTime.Text = "";
            textBoxMinFastFadeTime.Text = "";
            textBoxFeatures.Text = "";
            comboBoxExtendedFadeTimeBase.Text = "";
            comboBoxExtendedFadeTimeMulti.Text = "";
            textBoxLightSourceType.Text = "";
            textBoxOperatingMode2.Text = "";
            textBoxManufacturerSpecificMode.Text = "";
            // DoEvents pumps pending messages so the blanked controls repaint before the caller
            // starts its blocking queries on the UI thread.
            Application.DoEvents();
        }


 
        /// <summary>
        /// Reads one single-byte variable: looks up the command's details, sends the query to
        /// daliAddress and writes the reply into control as a decimal string, or an empty string
        /// when no value came back. It takes any Control, so text boxes and combo boxes share it.
        /// </summary>
        private void textReadVariableFromDali(System.Windows.Forms.Control control, dali_cmd_number cmd_nr, byte daliAddress)
        {
            byte cmd;
            byte rawcmd;
            bool sendTwice;
            bool isQuery;
            byte data;
            byte status;

            // findDaliCmdDetails supplies the code to merge with the address, the raw command byte
            // and whether the frame is sent twice.
            findDaliCmdDetails(cmd_nr, out cmd, out rawcmd, out sendTwice, out isQuery);
            // The address and command code are merged with a bitwise OR into one byte, so
            // daliAddress must use only bits that cmd leaves clear; e.g. 0x02 OR 0x01 gives 0x03.
            WriteToDali((byte)(daliAddress | cmd), 0, rawcmd, sendTwice, true, out data, out status);

            // Only DALI_QUERY_VALUE_YES counts as an answer; every other status blanks the
            // control, so an empty field means no answer rather than a value of zero.
            if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                // The match is by control name, so only the textBoxScene readouts turn 255 into
                // MASK; textBoxSetScene boxes do not start with that prefix, and 255 from any
                // other query is shown as a number.
                if ((control.Name.StartsWith("textBoxScene")) && (data == 255))
                // Dali ballast returns value of 255 (0xff) with a status of 2 if the scene level is set to MASK
                {
                    control.Text = "MASK";
                }
                else
                {
                    control.Text = data.ToString();
                }
            }
            else
            {
                control.Text = "";
            }
            // Refresh repaints now, so each value appears as soon as it is read while the
            // remaining queries still block the UI thread.
            control.Refresh();
        }

        /// <summary>
        /// Same display rule as textReadVariableFromDali for device-type-specific queries.
        /// WriteToDaliExtendedCmd takes the command number, address and device type directly, and
        /// no MASK translation is done, so 255 shows as a number.
        /// </summary>
        private void textReadVariableFromDaliExtenedCmd(System.Windows.Forms.Control control, dali_cmd_number cmd_nr, byte daliDeviceType, byte daliAddress)
        {
            byte data;
            byte status;

            WriteToDaliExtendedCmd(cmd_nr, daliAddress, daliDeviceType, out data, out status);

            // A failed or unanswered query leaves the control empty.
            if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                control.Text = data.ToString();
  
            }
            else
            {
                control.Text = "";
            }
            control.Refresh();
        }


        /// <summary>
        /// Reads the selected device's variables in a fixed order and fills the display. Each query
        /// blocks until it gets a reply, so the wait cursor shows for the whole run. Most values go
        /// through the two helper methods. The fade, status and extended fade time replies pack
        /// several fields into one byte and are decoded here.
        /// </summary>
        private void buttonReadVariables_Click(object sender, System.EventArgs e)
        {
            byte cmd;
            byte rawcmd;
            bool sendTwice;
            bool isQuery;
            byte data;
            byte status;

            // The wait cursor is put back to the default only at the end of this method.
            this.Cursor = Cursors.WaitCursor;

            clearVariables();  // clear any existing data in the GUI

            // Actual Dim Level from DALI light address
            textReadVariableFromDali(textBoxActualDimLevel, dali_cmd_number.DALI_CMD_QUERY_ACTUAL_LEVEL, selectedDaliAddress);

            // Power On Level
            textReadVariableFromDali(comboBoxPowerOnLevel, dali_cmd_number.DALI_CMD_QUERY_POWER_ON_LEVEL, selectedDaliAddress);

            // System Failure Level
            textReadVariableFromDali(comboBoxSystemFailureLevel, dali_cmd_number.DALI_CMD_QUERY_SYSTEM_FAILURE_LEVEL, selectedDaliAddress);

            // Min Level
            textReadVariableFromDali(comboBoxMinLevel, dali_cmd_number.DALI_CMD_QUERY_MIN_LEVEL, selectedDaliAddress);

            // Max Level
            textReadVariableFromDali(comboBoxMaxLevel, dali_cmd_number.DALI_CMD_QUERY_MAX_LEVEL, selectedDaliAddress);

            // Fade Time/Rate
            findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_FADE_TIME_FADE_RATE, out cmd, out rawcmd, out sendTwice, out isQuery);
            // Fade time and fade rate come back in one byte: the low four bits are the rate and
            // the high four bits are the time.
            WriteToDali((byte)(selectedDaliAddress | cmd), 0, rawcmd, sendTwice, true, out data, out status);
            if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                // Each nibble indexes the combo box items, so both lists need at least 16 entries
                // to cover 0..15; e.g. data 0x47 selects rate item 7 and time item 4.
                comboBoxFadeRate.Text = comboBoxFadeRate.Items[data & 0x0f].ToString();
                comboBoxFadeTime.Text = comboBoxFadeTime.Items[data >> 4].ToString();
                // SelectedIndex is set as well as Text so the list selection matches the displayed
                // entry.
                comboBoxFadeRate.SelectedIndex = (data & 0x0f);
                comboBoxFadeTime.SelectedIndex = (data >> 4);
            }
            else
            {
                // Both boxes come from the same reply, so without an answer both are blanked
                // together.
                comboBoxFadeRate.Text = "";
                comboBoxFadeTime.Text = "";
            }
            comboBoxFadeRate.Refresh();
            comboBoxFadeTime.Refresh();

            // DTR - Last byte sent on DALI IF
            textReadVariableFromDali(textBoxDTR, dali_cmd_number.DALI_CMD_QUERY_CONTENT_DTR, selectedDaliAddress);

            // Random Address High
            textReadVariableFromDali(textBoxRandomAddressH, dali_cmd_number.DALI_CMD_QUERY_RANDOM_ADDRESS_H, selectedDaliAddress);

            // Random Address Mid
            textReadVariableFromDali(textBoxRandomAddressM, dali_cmd_number.DALI_CMD_QUERY_RANDOM_ADDRESS_M, selectedDaliAddress);

            // Random Address Low
            textReadVariableFromDali(textBoxRandomAddressL, dali_cmd_number.DALI_CMD_QUERY_RANDOM_ADDRESS_L, selectedDaliAddress);

            // Groups 0 - 7
            textReadVariableFromDali(textBoxGroup0_7, dali_cmd_number.DALI_CMD_QUERY_GROUPS_0_7, selectedDaliAddress);

            // Groups 8 - 15
            textReadVariableFromDali(textBoxGroup8_15, dali_cmd_number.DALI_CMD_QUERY_GROUPS_8_15, selectedDaliAddress);

            // Scene's 0 - 15
            textReadVariableFromDali(textBoxScene0, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_0, selectedDaliAddress);
            // Scene queries run in order 0..15; a reply of 255 shows MASK through the name check
            // in textReadVariableFromDali.
            textReadVariableFromDali(textBoxScene1, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_1, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene2, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_2, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene3, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_3, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene4, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_4, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene5, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_5, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene6, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_6, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene7, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_7, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene8, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_8, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene9, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_9, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene10, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_10, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene11, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_11, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene12, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_12, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene13, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_13, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene14, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_14, selectedDaliAddress);
            textReadVariableFromDali(textBoxScene15, dali_cmd_number.DALI_CMD_QUERY_SCENE_LEVEL_15, selectedDaliAddress);

            // Physical Min Level
            textReadVariableFromDali(textBoxPhysicalMinLevel, dali_cmd_number.DALI_CMD_QUERY_PHYSICAL_MINIMUM_LEVEL, selectedDaliAddress);

            // Version Number
            textReadVariableFromDali(textBoxVersionNumber, dali_cmd_number.DALI_CMD_QUERY_VERSION_NUMBER, selectedDaliAddress);

            // Device Type
            textReadVariableFromDali(textBoxDeviceType, dali_cmd_number.DALI_CMD_QUERY_DEVICE_TYPE, selectedDaliAddress);

            // Status
            // Ready
            // Lamp Failure
            // Lamp On
            // Limit Violation
            // Fade Active
            // Reset State
            // Address Missing
            findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_STATUS, out cmd, out rawcmd, out sendTwice, out isQuery);
            // Status is one byte with one flag per bit, decoded below into eight labels, while
            // textBoxStatus shows the raw decimal value.
            WriteToDali((byte)(selectedDaliAddress | cmd), 0, rawcmd, sendTwice, true, out data, out status);
            textBoxStatus.Refresh();
            if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                textBoxStatus.Text = data.ToString();
                // Bit 0 is read the opposite way from the other bits: a clear bit shows Yes for
                // Ready and a set bit shows No.
                if ((data & 1) == 0)
                {
                    labelStatusReady.Text = "Yes";
                }
                else
                {
                    labelStatusReady.Text = "No";
                }
                // e.g. data 0x06 has bits 1 and 2 set, so it shows Ready Yes, Lamp Failure Yes and
                // Lamp On Yes, with the remaining labels No.
                if ((data & 2) == 0)
                {
                    labelStatusLampFailure.Text = "No";
                }
                else
                {
                    labelStatusLampFailure.Text = "Yes";
                }
                if ((data & 4) == 0)
                {
                    labelStatusLampOn.Text = "No";
                }
                else
                {
                    labelStatusLampOn.Text = "Yes";
                }
                if ((data & 8) == 0)
                {
                    labelStatusLimitViolation.Text = "No";
                }
                else
                {
                    labelStatusLimitViolation.Text = "Yes";
                }
                // Bit 4 (0x10) shows Running rather than Yes when set.
                if ((data & 0x10) == 0)
                {
                    labelStatusFadeActive.Text = "No";
                }
                else
                {
                    labelStatusFadeActive.Text = "Running";
                }
                if ((data & 0x20) == 0)
                {
                    labelStatusResetState.Text = "No";
                }
                else
                {
                    labelStatusResetState.Text = "Yes";
                }
                if ((data & 0x40) == 0)
                {
                    labelStatusAddressMissing.Text = "No";
                }
                else
                {
                    labelStatusAddressMissing.Text = "Yes";
                }
                // Bit 7, the top bit, drives the Power On Level label.
                if ((data & 0x80) == 0)
                {
                    labelStatusPowerOnLevel.Text = "No";
                }
                else
                {
                    labelStatusPowerOnLevel.Text = "Yes";
                }
            }
            else
            {
                // Without an answer the raw box and all eight labels are blanked, which is the
                // same state clearVariables leaves.
                textBoxStatus.Text = "";
                labelStatusReady.Text = "";
                labelStatusLampFailure.Text = "";
                labelStatusLampOn.Text = "";
                labelStatusLimitViolation.Text = "";
                labelStatusFadeActive.Text = "";
                labelStatusResetState.Text = "";
                labelStatusAddressMissing.Text = "";
                labelStatusPowerOnLevel.Text = "";
           }
            // Pumps messages so the status labels, which are not refreshed one by one, paint
            // before the extended queries start.
            Application.DoEvents();


 
            // Dimming Curve
            textReadVariableFromDaliExtenedCmd(comboBoxDimmingCurve, dali_cmd_number.DALI_CMD_APP_EXTENDED_238, 0x06, selectedDaliAddress);

            // Fast Fade Time
            textReadVariableFromDaliExtenedCmd(comboBoxFastFadeTime, dali_cmd_number.DALI_CMD_APP_EXTENDED_253, 0x06, selectedDaliAddress);

            // Minimum Fast Fade Time
            textReadVariableFromDaliExtenedCmd(textBoxMinFastFadeTime, dali_cmd_number.DALI_CMD_APP_EXTENDED_254, 0x06, selectedDaliAddress);

            // Features
            textReadVariableFromDaliExtenedCmd(textBoxFeatures, dali_cmd_number.DALI_CMD_APP_EXTENDED_240, 0x06, selectedDaliAddress);

            // Extended Fade Time Base
            // Extended Fade Time Multiplier
            findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_EXTENDED_FADE_TIME, out cmd, out rawcmd, out sendTwice, out isQuery);
            // Extended fade time uses an ordinary query but is split like the fade byte: the low
            // nibble is the base and the high nibble is the multiplier.
            WriteToDali((byte)(selectedDaliAddress | cmd), 0, rawcmd, sendTwice, true, out data, out status);
            if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                // Shown as plain numbers rather than item lookups; e.g. data 0x23 gives base 3 and
                // multiplier 2.
                comboBoxExtendedFadeTimeBase.Text = (data & 0x0f).ToString();
                comboBoxExtendedFadeTimeMulti.Text = (data >> 4).ToString();
            }
            else
            {
                // Both boxes share the one reply, so a missing answer clears both.
                comboBoxExtendedFadeTimeBase.Text = "";
                comboBoxExtendedFadeTimeMulti.Text = "";
            }
            comboBoxExtendedFadeTimeBase.Refresh();
            comboBoxExtendedFadeTimeMulti.Refresh();

            // Light Source Type
            textReadVariableFromDali(textBoxLightSourceType, dali_cmd_number.DALI_CMD_QUERY_LIGHT_SOURCE_TYPE, selectedDaliAddress);

            // Operating Mode
            textReadVariableFromDali(textBoxOperatingMode2, dali_cmd_number.DALI_CMD_QUERY_OPERATING_MODE, selectedDaliAddress);

            // Manufactuer Specific
            textReadVariableFromDali(textBoxManufacturerSpecificMode, dali_cmd_number.DALI_CMD_QUERY_MANUFACTURER_SPECIFIC_MODE, selectedDaliAddress);
            
            
            // Restores the normal cursor once the last query, the manufacturer-specific mode, has
            // been shown.
            this.Cursor = Cursors.Default;
        }
    }
}
