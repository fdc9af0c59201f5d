/*
 * Reads and writes colour-related settings for the device at selectedDaliAddress, and drives the
 * colour scene sliders and their enable checkboxes. The read handler first blanks every output
 * control. It then runs a fixed sequence of blocking queries on the UI thread, decodes each reply
 * and writes it into its control. The save handler sends the two CCT combos through
 * sendColorTemperatureTemp and writes the power-on and system failure levels as a DTR load
 * followed by a store, with 100 ms pauses between stages. Each scene slider handler formats its
 * level, copies it into the shared Value_ARC field and passes it to setLevelDap. Each scene
 * checkbox handler switches its slider and CCT combo between an enabled default of 254 and 6500
 * and a disabled MASK state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaliController
{
    public partial class DaliForm : Form
    {
        /// <summary>
        /// Fills the colour panel for selectedDaliAddress, one query after another on the UI
        /// thread. A control whose query gets no YES status, or whose reply matches no decoding
        /// branch, keeps the blank text set at the top. So an empty field means no usable answer,
        /// not zero.
        /// </summary>
        private void buttonColorTemperatureVariablesRead_Click(object sender, EventArgs e)
        {
            // The wait cursor stays until the last line, because every query below blocks the UI
            // thread until it returns.
            Cursor = Cursors.WaitCursor;

            // Blanking every output first means a failed or unmatched query below never leaves a
            // value from an earlier read or an earlier address on screen.
            comboBoxColorPowerOnLevel.Text = "";
            comboBoxPowerOnCCT.Text = "";
            comboBoxColorSystemFailureLevel.Text = "";
            comboBoxSystemFailureCCT.Text = "";
            textBoxActualLevel.Text = "";
            textBoxColorTypeRsp.Text = "";
            textBoxColorTemperatureRsp.Text = "";
            textBoxColorStatus.Text = "";
            labelColorStatusBit0.Text = "";
            labelColorStatusBit1.Text = "";
            labelColorStatusBit2.Text = "";
            labelColorStatusBit3.Text = "";
            labelColorStatusBit4.Text = "";
            labelColorStatusBit5.Text = "";
            labelColorStatusBit6.Text = "";
            labelColorStatusBit7.Text = "";
            // Lets the cleared controls paint before the blocking bus traffic starts; otherwise
            // stale values would stay visible until the handler ends.
            Application.DoEvents();

            // The power-on level is read by handing the combo box itself and the query command to
            // textReadVariableFromDali.
            textReadVariableFromDali(comboBoxColorPowerOnLevel, dali_cmd_number.DALI_CMD_QUERY_POWER_ON_LEVEL, selectedDaliAddress);

            // value_l and status are reused by every readColorTemperatureValue call below, and
            // each call overwrites both through its out parameters.
            long      value_l;
            byte      status;
            
            // Query 240 comes first, and its high byte decides whether query 226 is asked at all.
            // Example: 0x2000 has high byte 0x20, so 226 follows; 0xFF00 or 0xFFFF shows MASK.
            readColorTemperatureValue(selectedDaliAddress, 240, out value_l, out status);
            if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)

            {
                // An all-ones reply or an all-ones high byte counts as MASK. A high byte that is
                // neither 0xFF nor has bit 0x20 set, such as 0x80, matches no branch, so the combo
                // keeps its blank text.
                if ((value_l == 0xffff) || (((value_l >> 8) & 0xff) == 0xff))
                {
                    comboBoxPowerOnCCT.Text = "MASK";
                }
                else if (((value_l >> 8) & 0x20) == 0x20)
                {
                    // Reached only when bit 0x20 of the high byte from query 240 is set.
                    readColorTemperatureValue(selectedDaliAddress, 226, out value_l, out status);
                    if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
                    {
                        // Zero is shown as MASK like 0xFFFF. That also keeps the division below
                        // from throwing DivideByZeroException.
                        if ((value_l == 0xffff) || (value_l == 0x00))
                        {
                            comboBoxPowerOnCCT.Text = "MASK";
                        }
                        else
                        {
                            // Long integer arithmetic divides 1000000 by the raw reply and then
                            // truncates to a multiple of 100. Example: raw 370 gives 1000000/370 =
                            // 2702, then 2702/100 = 27, then 27*100 = 2700.
                            comboBoxPowerOnCCT.Text = "" + (((1000000 / value_l) / 100)*100);
                        }
                    }
                    else
                    {
                        comboBoxPowerOnCCT.Text = "";
                    }
                }
            }
            else
            {
                comboBoxPowerOnCCT.Text = "";
            }
            // Refresh repaints just this combo, so its result shows before the next blocking query
            // starts.
            comboBoxPowerOnCCT.Refresh();

            // The system failure pair repeats the power-on pattern: the level through
            // textReadVariableFromDali, then queries 240 and 226 decoded the same way into the CCT
            // combo.
            textReadVariableFromDali(comboBoxColorSystemFailureLevel, dali_cmd_number.DALI_CMD_QUERY_SYSTEM_FAILURE_LEVEL, selectedDaliAddress);

            readColorTemperatureValue(selectedDaliAddress, 240, out value_l, out status);
            if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)

            {
                // Same MASK rule as above. Example: 0xFFFF or any reply with high byte 0xFF shows
                // MASK.
                if ((value_l == 0xffff) || (((value_l >> 8) & 0xff) == 0xff))
                {
                    comboBoxSystemFailureCCT.Text = "MASK";
                }
                else if (((value_l >> 8) & 0x20) == 0x20)
                {
                    readColorTemperatureValue(selectedDaliAddress, 226, out value_l, out status);
                    if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
                    {
                        if ((value_l == 0xffff) || (value_l == 0x00))
                        {
                            comboBoxSystemFailureCCT.Text = "MASK";
                        }
                        else
                        {
                            // Same truncated reciprocal. Example: raw 153 gives 1000000/153 =
                            // 6535, then 65, then 6500.
                            comboBoxSystemFailureCCT.Text = "" + (((1000000 / value_l) / 100) * 100);
                        }
                    }
                    else
                    {
                        comboBoxSystemFailureCCT.Text = "";
                    }
                }
            }
            else
            {
                comboBoxSystemFailureCCT.Text = "";
            }
            comboBoxSystemFailureCCT.Refresh();


            // The actual level goes into its text box, followed by the type and temperature
            // replies for the device's present state.
            textReadVariableFromDali(textBoxActualLevel, dali_cmd_number.DALI_CMD_QUERY_ACTUAL_LEVEL, selectedDaliAddress);

            readColorTemperatureValue(selectedDaliAddress, 240, out value_l, out status);
            if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                // The type bits are tested in order, 0x20 before 0x80. So a high byte with both
                // bits set, such as 0xA0, shows Color Temperature, and one with neither, such as
                // 0x10, leaves the box blank.
                if ((value_l == 0xffff) || (((value_l >> 8) & 0xff) == 0xff))
                {
                    textBoxColorTypeRsp.Text = "MASK";
                }
                else if (((value_l >> 8) & 0x20) == 0x20)
                {
                    textBoxColorTypeRsp.Text = "Color Temperature";
                }
                else if (((value_l >> 8) & 0x80) == 0x80)
                {
                    textBoxColorTypeRsp.Text = "RBGW";
                }
            }
            else
            {
                textBoxColorTypeRsp.Text = "";
            }
            textBoxColorTypeRsp.Refresh();

            // Here query 226 is asked whatever query 240 returned, unlike the power-on and system
            // failure reads, which ask it only when bit 0x20 was set.
            readColorTemperatureValue(selectedDaliAddress, 226, out value_l, out status);
            if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                if ((value_l == 0xffff) || (value_l == 0x00))
                {
                    textBoxColorTemperatureRsp.Text = "MASK";
                }
                else
                {
                    // Same conversion as above. Example: raw 250 gives 1000000/250 = 4000, which
                    // is already a multiple of 100.
                    textBoxColorTemperatureRsp.Text = "" + (((1000000 / value_l) / 100) * 100);
                }
            }
            else
            {
                textBoxColorTemperatureRsp.Text = "";
            }
            textBoxColorTemperatureRsp.Refresh();

            byte        byte_value;

            // Extended command 248 with data 8 returns one byte in byte_value. Its decimal value
            // goes to textBoxColorStatus and each of its eight bits to its own Yes/No label, bit 0
            // through bit 7.
            WriteToDaliExtendedCmd(dali_cmd_number.DALI_CMD_APP_EXTENDED_248, selectedDaliAddress, 8, out byte_value, out status);
            if (status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
            {
                textBoxColorStatus.Text = "" + byte_value;
                // Example: byte 5 (0x05) shows "5", with bits 0 and 2 Yes and the other six No.
                // Byte 255 sets all eight labels to Yes.
                if ((byte_value & 0x01) == 0x01)
                {
                    labelColorStatusBit0.Text = "Yes";
                }
                else
                {
                    labelColorStatusBit0.Text = "No";
                }

                if ((byte_value & 0x02) == 0x02)
                {
                    labelColorStatusBit1.Text = "Yes";
                }
                else
                {
                    labelColorStatusBit1.Text = "No";
                }

                if ((byte_value & 0x04) == 0x04)
                {
                    labelColorStatusBit2.Text = "Yes";
                }
                else
                {
                    labelColorStatusBit2.Text = "No";
                }

                if ((byte_value & 0x08) == 0x08)
                {
                    labelColorStatusBit3.Text = "Yes";
                }
                else
                {
                    labelColorStatusBit3.Text = "No";
                }

                if ((byte_value & 0x10) == 0x10)
                {
                    labelColorStatusBit4.Text = "Yes";
                }
                else
                {
                    labelColorStatusBit4.Text = "No";
                }

                if ((byte_value & 0x20) == 0x20)
                {
                    labelColorStatusBit5.Text = "Yes";
                }
                else
                {
                    labelColorStatusBit5.Text = "No";
                }

                if ((byte_value & 0x40) == 0x40)
                {
                    labelColorStatusBit6.Text = "Yes";
                }
                else
                {
                    labelColorStatusBit6.Text = "No";
                }

                if ((byte_value & 0x80) == 0x80)
                {
                    labelColorStatusBit7.Text = "Yes";
                }
                else
                {
                    labelColorStatusBit7.Text = "No";
                }
            }
            else
            {
                // Without a YES reply the status text and all bit labels end up blank, the same
                // state the top of the handler set.
                textBoxColorStatus.Text = "";
                labelColorStatusBit0.Text = "";
                labelColorStatusBit1.Text = "";
                labelColorStatusBit2.Text = "";
                labelColorStatusBit3.Text = "";
                labelColorStatusBit4.Text = "";
                labelColorStatusBit5.Text = "";
                labelColorStatusBit6.Text = "";
                labelColorStatusBit7.Text = "";
            }

            // Flushes pending paint messages so the final values show before the cursor returns to
            // normal.
            Application.DoEvents();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes settings to selectedDaliAddress in a fixed order: power-on CCT, power-on level,
        /// system failure CCT, system failure level. A level is sent only when its combo text is
        /// non-empty and parses to at most 255; otherwise it is skipped silently, while the CCT
        /// before it is still sent. Replies from WriteToDali are never inspected.
        /// </summary>
        private void buttonColorTemperatureVariablesSave_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // The power-on CCT combo is handed to sendColorTemperatureTemp before any level is
            // written.
            sendColorTemperatureTemp(selectedDaliAddress, comboBoxPowerOnCCT);

            // These locals are shared by both level blocks. Each findDaliCmdDetails call
            // overwrites all four of its outputs.
            byte        cmd;
            bool        sendTwice;
            bool        isQuery;
            byte        value;
            byte        received_value;
            byte        received_status;
            
            // GetDecStringToInt runs once for the check and again for the value. Example: "200"
            // passes and is sent as byte 200, while "300" fails the check and no level is written.
            if ((comboBoxColorPowerOnLevel.Text != "") && (GetDecStringToInt(comboBoxColorPowerOnLevel.Text) <= 255))
            {
                // The lookup supplies cmd and sendTwice for the DTR write. Its value output is
                // then replaced with the level parsed from the combo.
                findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, out cmd, out value, out sendTwice, out isQuery);
                    value = (byte) GetDecStringToInt(comboBoxColorPowerOnLevel.Text);
                // The DTR load must come before the store below, because the store saves whatever
                // the DTR holds at that moment as the power-on level.
                WriteToDali(cmd, 0, value, sendTwice, true, out received_value, out received_status);

                findDaliCmdDetails(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_POWER_ON_LEVEL, out cmd, out value, out sendTwice, out isQuery);
                // The store is addressed to selectedDaliAddress with the lowest bit set, not to
                // the cmd byte from the lookup. The lookup supplies only the data value and the
                // send-twice flag.
                WriteToDali((byte) (selectedDaliAddress | 0x01), 0, value, sendTwice, true, out received_value, out received_status);
            }

            // A 100 ms pause separates each stage of bus traffic. Like every write here, it blocks
            // the UI thread.
            System.Threading.Thread.Sleep(100);

            // The system failure CCT is sent between the two level blocks, after the power-on
            // level has been stored.
            sendColorTemperatureTemp(selectedDaliAddress, comboBoxSystemFailureCCT);

            System.Threading.Thread.Sleep(100);

            // Same guard as the power-on level. An empty combo or a parsed value above 255 skips
            // this level entirely.
            if ((comboBoxColorSystemFailureLevel.Text != "") && (GetDecStringToInt(comboBoxColorSystemFailureLevel.Text) <= 255))
            {
                // Loads the DTR with the system failure level, using the same lookup-then-override
                // pattern as the power-on block.
                findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, out cmd, out value, out sendTwice, out isQuery);
                    value = (byte) GetDecStringToInt(comboBoxColorSystemFailureLevel.Text);
                WriteToDali(cmd, 0, value, sendTwice, true, out received_value, out received_status);

                findDaliCmdDetails(dali_cmd_number.DALI_CMD_STORE_THE_DTR_AS_SYSTEM_FAILURE_LEVEL, out cmd, out value, out sendTwice, out isQuery);
                // Stored the same way as the power-on level: addressed to selectedDaliAddress with
                // bit 0 set, taking only the value and send-twice flag from the lookup. Example:
                // address 0x04 becomes 0x05.
                WriteToDali((byte) (selectedDaliAddress | 0x01), 0, value, sendTwice, true, out received_value, out received_status);
            }

            System.Threading.Thread.Sleep(100);

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows slider 0's level with a percentage and passes it to setLevelDap at once. In linear
        /// mode the percentage is value*100/254; otherwise the raw value indexes logLevelToPersent,
        /// which needs an entry for every value the slider can reach.
        /// </summary>
        private void hScrollBarSetColorSceneLevel0_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                // Example: 127 shows "127[50.0%]" and 254 shows "254[100.0%]". "F1" formats with
                // the current culture, so the decimal separator may be a comma.
                textBoxSetColorSceneLevel0.Text = hScrollBarSetColorSceneLevel0.Value + "[" + ((((double)hScrollBarSetColorSceneLevel0.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel0.Text = hScrollBarSetColorSceneLevel0.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel0.Value] + "%]";
            }
            // Value_ARC is shared by all scene sliders, so the last slider moved overwrites it.
            // The byte cast keeps only the low 8 bits, so slider ranges must stay within 0 to 255.
            Value_ARC = (byte)hScrollBarSetColorSceneLevel0.Value;
            // setLevelDap runs on every Scroll event, so dragging issues one call per step, each
            // with the current linear checkbox state.
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }
        /// <summary>
        /// Scene 1 follows the slider 0 pattern: label, shared Value_ARC, then setLevelDap. Example
        /// in linear mode: 200 shows "200[78.7%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel1_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel1.Text = hScrollBarSetColorSceneLevel1.Value + "[" + ((((double)hScrollBarSetColorSceneLevel1.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel1.Text = hScrollBarSetColorSceneLevel1.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel1.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel1.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 2 repeats the slider pattern. Example in linear mode: 64 gives 6400/254 = 25.196,
        /// shown as "64[25.2%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel2_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel2.Text = hScrollBarSetColorSceneLevel2.Value + "[" + ((((double)hScrollBarSetColorSceneLevel2.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel2.Text = hScrollBarSetColorSceneLevel2.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel2.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel2.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 3 repeats the slider pattern. Example in linear mode: 1 gives 100/254 = 0.394,
        /// shown as "1[0.4%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel3_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel3.Text = hScrollBarSetColorSceneLevel3.Value + "[" + ((((double)hScrollBarSetColorSceneLevel3.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel3.Text = hScrollBarSetColorSceneLevel3.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel3.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel3.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 4 repeats the slider pattern. Example in linear mode: 0 shows "0[0.0%]", and
        /// setLevelDap gets 0.
        /// </summary>
        private void hScrollBarSetColorSceneLevel4_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel4.Text = hScrollBarSetColorSceneLevel4.Value + "[" + ((((double)hScrollBarSetColorSceneLevel4.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel4.Text = hScrollBarSetColorSceneLevel4.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel4.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel4.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 5 repeats the slider pattern. Example in linear mode: 100 gives 10000/254 = 39.37,
        /// shown as "100[39.4%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel5_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel5.Text = hScrollBarSetColorSceneLevel5.Value + "[" + ((((double)hScrollBarSetColorSceneLevel5.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel5.Text = hScrollBarSetColorSceneLevel5.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel5.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel5.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 6 repeats the slider pattern. Example in linear mode: 50 gives 5000/254 = 19.685,
        /// shown as "50[19.7%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel6_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel6.Text = hScrollBarSetColorSceneLevel6.Value + "[" + ((((double)hScrollBarSetColorSceneLevel6.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel6.Text = hScrollBarSetColorSceneLevel6.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel6.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel6.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 7 repeats the slider pattern. Example in linear mode: 190 gives 19000/254 = 74.80,
        /// shown as "190[74.8%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel7_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel7.Text = hScrollBarSetColorSceneLevel7.Value + "[" + ((((double)hScrollBarSetColorSceneLevel7.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel7.Text = hScrollBarSetColorSceneLevel7.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel7.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel7.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 8 repeats the slider pattern. Example in linear mode: 10 gives 1000/254 = 3.937,
        /// shown as "10[3.9%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel8_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel8.Text = hScrollBarSetColorSceneLevel8.Value + "[" + ((((double)hScrollBarSetColorSceneLevel8.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel8.Text = hScrollBarSetColorSceneLevel8.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel8.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel8.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 9 repeats the slider pattern. Example in linear mode: 170 gives 17000/254 = 66.93,
        /// shown as "170[66.9%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel9_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel9.Text = hScrollBarSetColorSceneLevel9.Value + "[" + ((((double)hScrollBarSetColorSceneLevel9.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel9.Text = hScrollBarSetColorSceneLevel9.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel9.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel9.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 10 repeats the slider pattern. Example in linear mode: 230 gives 23000/254 =
        /// 90.55, shown as "230[90.6%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel10_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel10.Text = hScrollBarSetColorSceneLevel10.Value + "[" + ((((double)hScrollBarSetColorSceneLevel10.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel10.Text = hScrollBarSetColorSceneLevel10.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel10.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel10.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 11 repeats the slider pattern. Example in linear mode: 30 gives 3000/254 = 11.81,
        /// shown as "30[11.8%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel11_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel11.Text = hScrollBarSetColorSceneLevel11.Value + "[" + ((((double)hScrollBarSetColorSceneLevel11.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel11.Text = hScrollBarSetColorSceneLevel11.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel11.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel11.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 12 repeats the slider pattern. Example in linear mode: 150 gives 15000/254 =
        /// 59.06, shown as "150[59.1%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel12_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel12.Text = hScrollBarSetColorSceneLevel12.Value + "[" + ((((double)hScrollBarSetColorSceneLevel12.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel12.Text = hScrollBarSetColorSceneLevel12.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel12.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel12.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 13 repeats the slider pattern. Example in linear mode: 240 gives 24000/254 =
        /// 94.49, shown as "240[94.5%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel13_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel13.Text = hScrollBarSetColorSceneLevel13.Value + "[" + ((((double)hScrollBarSetColorSceneLevel13.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel13.Text = hScrollBarSetColorSceneLevel13.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel13.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel13.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 14 repeats the slider pattern. Example in linear mode: 20 gives 2000/254 = 7.87,
        /// shown as "20[7.9%]".
        /// </summary>
        private void hScrollBarSetColorSceneLevel14_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel14.Text = hScrollBarSetColorSceneLevel14.Value + "[" + ((((double)hScrollBarSetColorSceneLevel14.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel14.Text = hScrollBarSetColorSceneLevel14.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel14.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel14.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Scene 15 repeats the slider pattern. Moving it also overwrites the Value_ARC left by any
        /// other scene slider.
        /// </summary>
        private void hScrollBarSetColorSceneLevel15_Scroll(object sender, ScrollEventArgs e)
        {
            if (checkBoxLinear.Checked)
            {
                textBoxSetColorSceneLevel15.Text = hScrollBarSetColorSceneLevel15.Value + "[" + ((((double)hScrollBarSetColorSceneLevel15.Value * 100) / 254)).ToString("F1") + "%]";
            }
            else
            {
                textBoxSetColorSceneLevel15.Text = hScrollBarSetColorSceneLevel15.Value + "[" + logLevelToPersent[hScrollBarSetColorSceneLevel15.Value] + "%]";
            }
            Value_ARC = (byte)hScrollBarSetColorSceneLevel15.Value;
            setLevelDap(selectedDaliAddress, Value_ARC, checkBoxLinear.Checked);
        }

        /// <summary>
        /// Checking scene 0 enables its slider and CCT combo with the defaults 254 and 6500.
        /// Unchecking disables both and writes MASK into the level text and the combo, while
        /// leaving the slider's Value where it was.
        /// </summary>
        private void checkBoxColorScene0_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene0.Checked)
            {
                hScrollBarSetColorSceneLevel0.Enabled = true;

                // Assigning Value in code raises ValueChanged, not Scroll, so checking the box
                // does not reach setLevelDap or change Value_ARC.
                hScrollBarSetColorSceneLevel0.Value = 254;
                // The text is fixed at "[100%]" rather than computed, so it reads the same whether
                // the linear checkbox is set or not.
                textBoxSetColorSceneLevel0.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT0.Enabled = true;
                comboBoxSetColorSceneCCT0.Text = "6500";
            }
            else
            {
                // A disabled slider can no longer be scrolled, so no Scroll handler, and no
                // setLevelDap call, runs for this scene while it is unchecked.
                hScrollBarSetColorSceneLevel0.Enabled = false;

                comboBoxSetColorSceneCCT0.Enabled = false;
                comboBoxSetColorSceneCCT0.Text = "MASK";

                textBoxSetColorSceneLevel0.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 1 follows the scene 0 checkbox pattern: enabled at 254 and 6500, or disabled with
        /// MASK in both texts.
        /// </summary>
        private void checkBoxColorScene1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene1.Checked)
            {
                hScrollBarSetColorSceneLevel1.Enabled = true;

                hScrollBarSetColorSceneLevel1.Value = 254;
                textBoxSetColorSceneLevel1.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT1.Enabled = true;
                comboBoxSetColorSceneCCT1.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel1.Enabled = false;
                
                comboBoxSetColorSceneCCT1.Enabled = false;
                comboBoxSetColorSceneCCT1.Text = "MASK";

                textBoxSetColorSceneLevel1.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 2 checkbox: checking resets the slider to 254 even if it was moved earlier, since
        /// the default is written on every check.
        /// </summary>
        private void checkBoxColorScene2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene2.Checked)
            {
                hScrollBarSetColorSceneLevel2.Enabled = true;

                hScrollBarSetColorSceneLevel2.Value = 254;
                textBoxSetColorSceneLevel2.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT2.Enabled = true;
                comboBoxSetColorSceneCCT2.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel2.Enabled = false;
                
                comboBoxSetColorSceneCCT2.Enabled = false;
                comboBoxSetColorSceneCCT2.Text = "MASK";

                textBoxSetColorSceneLevel2.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 3 checkbox: the same on/off pattern. The CCT default is placed as combo text, not
        /// selected from the combo's item list.
        /// </summary>
        private void checkBoxColorScene3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene3.Checked)
            {
                hScrollBarSetColorSceneLevel3.Enabled = true;

                hScrollBarSetColorSceneLevel3.Value = 254;
                textBoxSetColorSceneLevel3.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT3.Enabled = true;
                comboBoxSetColorSceneCCT3.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel3.Enabled = false;
                
                comboBoxSetColorSceneCCT3.Enabled = false;
                comboBoxSetColorSceneCCT3.Text = "MASK";

                textBoxSetColorSceneLevel3.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 4 checkbox: same pattern. Unchecking replaces any CCT the user typed with MASK, so
        /// re-checking restores 6500, not the earlier entry.
        /// </summary>
        private void checkBoxColorScene4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene4.Checked)
            {
                hScrollBarSetColorSceneLevel4.Enabled = true;

                hScrollBarSetColorSceneLevel4.Value = 254;
                textBoxSetColorSceneLevel4.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT4.Enabled = true;
                comboBoxSetColorSceneCCT4.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel4.Enabled = false;
                
                comboBoxSetColorSceneCCT4.Enabled = false;
                comboBoxSetColorSceneCCT4.Text = "MASK";

                textBoxSetColorSceneLevel4.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 5 checkbox: same pattern, driving only scene 5's slider, level text and CCT combo.
        /// </summary>
        private void checkBoxColorScene5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene5.Checked)
            {
                hScrollBarSetColorSceneLevel5.Enabled = true;

                hScrollBarSetColorSceneLevel5.Value = 254;
                textBoxSetColorSceneLevel5.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT5.Enabled = true;
                comboBoxSetColorSceneCCT5.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel5.Enabled = false;
                
                comboBoxSetColorSceneCCT5.Enabled = false;
                comboBoxSetColorSceneCCT5.Text = "MASK";

                textBoxSetColorSceneLevel5.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 6 checkbox: same pattern. No device command is issued here; only control state and
        /// text change.
        /// </summary>
        private void checkBoxColorScene6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene6.Checked)
            {
                hScrollBarSetColorSceneLevel6.Enabled = true;

                hScrollBarSetColorSceneLevel6.Value = 254;
                textBoxSetColorSceneLevel6.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT6.Enabled = true;
                comboBoxSetColorSceneCCT6.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel6.Enabled = false;
                
                comboBoxSetColorSceneCCT6.Enabled = false;
                comboBoxSetColorSceneCCT6.Text = "MASK";

                textBoxSetColorSceneLevel6.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 7 checkbox: same pattern, with the level text and CCT combo both showing MASK
        /// while unchecked.
        /// </summary>
        private void checkBoxColorScene7_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene7.Checked)
            {
                hScrollBarSetColorSceneLevel7.Enabled = true;

                hScrollBarSetColorSceneLevel7.Value = 254;
                textBoxSetColorSceneLevel7.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT7.Enabled = true;
                comboBoxSetColorSceneCCT7.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel7.Enabled = false;
                
                comboBoxSetColorSceneCCT7.Enabled = false;
                comboBoxSetColorSceneCCT7.Text = "MASK";

                textBoxSetColorSceneLevel7.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 8 checkbox: same pattern, enabling its controls with 254 and 6500 when checked.
        /// </summary>
        private void checkBoxColorScene8_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene8.Checked)
            {
                hScrollBarSetColorSceneLevel8.Enabled = true;

                hScrollBarSetColorSceneLevel8.Value = 254;
                textBoxSetColorSceneLevel8.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT8.Enabled = true;
                comboBoxSetColorSceneCCT8.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel8.Enabled = false;
                
                comboBoxSetColorSceneCCT8.Enabled = false;
                comboBoxSetColorSceneCCT8.Text = "MASK";

                textBoxSetColorSceneLevel8.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 9 checkbox: same pattern. The slider keeps its last Value while disabled, but its
        /// text reads MASK.
        /// </summary>
        private void checkBoxColorScene9_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene9.Checked)
            {
                hScrollBarSetColorSceneLevel9.Enabled = true;

                hScrollBarSetColorSceneLevel9.Value = 254;
                textBoxSetColorSceneLevel9.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT9.Enabled = true;
                comboBoxSetColorSceneCCT9.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel9.Enabled = false;
                
                comboBoxSetColorSceneCCT9.Enabled = false;
                comboBoxSetColorSceneCCT9.Text = "MASK";

                textBoxSetColorSceneLevel9.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 10 checkbox: same pattern, on its own slider, level text and CCT combo.
        /// </summary>
        private void checkBoxColorScene10_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene10.Checked)
            {
                hScrollBarSetColorSceneLevel10.Enabled = true;

                hScrollBarSetColorSceneLevel10.Value = 254;
                textBoxSetColorSceneLevel10.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT10.Enabled = true;
                comboBoxSetColorSceneCCT10.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel10.Enabled = false;
                
                comboBoxSetColorSceneCCT10.Enabled = false;
                comboBoxSetColorSceneCCT10.Text = "MASK";

                textBoxSetColorSceneLevel10.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 11 checkbox: same pattern. Checking it again rewrites both defaults.
        /// </summary>
        private void checkBoxColorScene11_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene11.Checked)
            {
                hScrollBarSetColorSceneLevel11.Enabled = true;

                hScrollBarSetColorSceneLevel11.Value = 254;
                textBoxSetColorSceneLevel11.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT11.Enabled = true;
                comboBoxSetColorSceneCCT11.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel11.Enabled = false;
                
                comboBoxSetColorSceneCCT11.Enabled = false;
                comboBoxSetColorSceneCCT11.Text = "MASK";

                textBoxSetColorSceneLevel11.Text = "MASK";
            }
        }

        /// <summary>
        /// Scene 12 checkbox: same pattern, the last of the checkbox handlers in this part of the
        /// form.
        /// </summary>
        private void checkBoxColorScene12_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxColorScene12.Checked)
            {
                hScrollBarSetColorSceneLevel12.Enabled = true;

                hScrollBarSetColorSceneLevel12.Value = 254;
                textBoxSetColorSceneLevel12.Text = "" + 254 + "[100%]";

                comboBoxSetColorSceneCCT12.Enabled = true;
                comboBoxSetColorSceneCCT12.Text = "6500";
            }
            else
            {
                hScrollBarSetColorSceneLevel12.Enabled = false;
                
                comboBoxSetColorSceneCCT12.Enabled = false;
                comboBoxSetColorSceneCCT12.Text = "MASK";

                textBoxSetColorSceneLevel12.Text = "MASK";
            }
        }
    }
}
