/*
 * Windows Forms handlers that find, address, dim and colour-tune DALI devices through the bus
 * helpers writeToDaliByCmdNumber, WriteToDali and WriteToDaliExtendedCmd, each of which returns a
 * reply byte and a status byte compared against dali_rcmd_status. Discovery fills two per-slot
 * tables indexed by short address 0 to 63: foundAddress holds the reported device type, where 0
 * counts as free and 0xfe means the device answered without a usable type, and TreeNodeDevice
 * holds the matching tree node, whose Name is its wire address. On the wire a slot is shifted left
 * by one, so slot 5 is 10; direct level frames clear bit 0, and programmed address bytes set it.
 * The level, scene, colour and address buttons all act on selectedDaliAddress. Value_ARC and
 * Value_CCT keep the last level and colour value so the scroll bars and text boxes stay in step.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

namespace DaliController
{
	public partial class DaliForm : System.Windows.Forms.Form
	{
		#region "DALI-485 自定义函数定义"
		/// <summary>
		/// Runs the DALI random-address search until no unaddressed device answers. TERMINATE
		/// clears any earlier search state, INITIALISE with 0xff opens the search to every device,
		/// and RANDOMISE makes each device pick a random search address. Each loop pass then
		/// narrows in on one device, gives it a slot from foundUnusedAddress and withdraws it, so
		/// the next pass reaches another device.
		/// </summary>
		void searchNewAddress()
		{
			bool finished=false;
			byte recvValue,status;

			writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_TERMINATE,0,0,out recvValue,out status);
			writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_INITIALISE,0,0xff,out recvValue,out status);
			writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_RANDOMISE,0,0,out recvValue,out status);
			// Every pass restarts the search address at 0xFFFFFF, the top of the range, so COMPARE
			// asks whether any device still in the search has a random address at or below it.
			while(!finished)
			{
				writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_SEARCH_ADDR_H,0,0xff,out recvValue,out status);
				writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_SEARCH_ADDR_M,0,0xff,out recvValue,out status);
				writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_SEARCH_ADDR_L,0,0xff,out recvValue,out status);

				writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_COMPARE,0,0,out recvValue,out status);

				// A reply that was heard but carried no valid value counts here as well, so a
				// device still counts as remaining even when its reply is unreadable; only silence
				// ends the search.
				if((status==(byte)dali_rcmd_status.DALI_QUERY_VALUE_YES) || (status==(byte)dali_rcmd_status.DALI_NO_YES)){
					// The search address is narrowed byte by byte, high, then middle, then low, so
					// the low byte is tuned last.
					binSearch(dali_cmd_number.DALI_CMD_SEARCH_ADDR_H,255,4,1);
					binSearch(dali_cmd_number.DALI_CMD_SEARCH_ADDR_M,255,4,1);
					binSearch(dali_cmd_number.DALI_CMD_SEARCH_ADDR_L,255,4,1);

					// This second COMPARE must give a clean yes. Anything else restarts the pass
					// from 0xFFFFFF without withdrawing any device.
					writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_COMPARE,0,0,out recvValue,out status);
					if (status!=(byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
						continue;

					writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_QUERY_SHORT_ADDRESS,0,0,out recvValue,out status);
					// Only a device whose short address reads back as 255, the DALI value for no
					// short address, gets a new one; otherwise the pass restarts.
					if ((status!=(byte)dali_rcmd_status.DALI_QUERY_VALUE_YES) || (recvValue!=255))
						continue;

					byte foundAdd=foundUnusedAddress();
					// foundUnusedAddress returns 64 or more when all 64 slots are taken. In that
					// case the device keeps no address, but it is still withdrawn below.
					if(foundAdd<64){
						// The short address goes out as (slot<<1)|1, in the 0AAAAAA1 form, so slot
						// 5 becomes 11.
						writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_PROGRAM_SHORT_ADDRESS,0,(byte)((foundAdd<<1) | 1),out recvValue,out status);

						// The type query goes to the newly programmed wire address, so a yes here
						// means some device now answers at that address.
						writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_QUERY_DEVICE_TYPE,(byte)(foundAdd<<1),0,out recvValue,out status);
						// The foundAddress check stops a second tree node from being added for a
						// slot that is already filled.
						if((status==(byte)dali_rcmd_status.DALI_QUERY_VALUE_YES) && (foundAddress[foundAdd]==0))
						{
							foundAddress[foundAdd]=recvValue;
							// The node text is the type name plus the two-digit slot, such as
							// "(A05)". Its Name holds the wire address as decimal text, such as
							// "10", which buttonDeleteAddress_Click later uses to find group
							// entries.
							TreeNodeDevice[foundAdd]=TreeNodeDevices.Nodes.Add(getDaliDeviceTypeString(recvValue)+"(A"+foundAdd.ToString("D2")+")");
							TreeNodeDevice[foundAdd].Name=(foundAdd<<1).ToString();
							treeviewAddDeviceToGroup(TreeNodeDevice[foundAdd],(byte)(foundAdd<<1));
							treeViewDali.ExpandAll();
							updateToolStripStatusLabelAddressCount();
							// DoEvents lets the tree repaint while this loop keeps the UI thread
							// busy; it also lets other clicks run in the middle of the search.
							Application.DoEvents();
						}
					}
                    // WITHDRAW takes the device just handled out of later COMPAREs, even when no
                    // slot was free, so the next pass moves on.
                    writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_WITHDRAW, 0, 0, out recvValue, out status);
				}else{
					// No reply at all means no device is left in the search, and TERMINATE ends
					// search mode on the bus.
					writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_TERMINATE,0,0,out recvValue,out status);
					finished=true;
				}
			}
		}
		#endregion
		#region 按键处理函数
		/// <summary>
		/// Rebuilds the device tree by sending a device-type query to each of the 64 short
		/// addresses; no device setting is changed.
		/// </summary>
		private void  buttonSearchDevices_Click(object sender, System.EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			// Group entries and device nodes are cleared first, so only the nodes added below
			// remain.
			treeviewDelAllDeviceFromGroup();
			delSubNodes(TreeNodeDevices);

			for(byte i=0;i<64;i++)
			{
				foundAddress[i]=0;
                // Slot i goes on the wire as i<<1, so slot 3 is 6. The query's command bits are
                // ORed in at the send.
                byte tmp_dali_address = (byte)(i << 1);

				bool isQuery;
				byte cmd;
				bool sendTwice;
				byte opcode;
				// Only cmd, opcode and sendTwice from the table are used; isQuery is ignored.
				findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_DEVICE_TYPE, out cmd, out opcode, out sendTwice, out isQuery);

				byte daliResponseVal,daliResponseStatus;
				WriteToDali((byte)(tmp_dali_address | cmd), 0, opcode, sendTwice, true, out daliResponseVal, out daliResponseStatus);
				
                // Any status other than the two cases below, such as no reply, leaves
                // foundAddress[i] at 0, which searchNewAddress treats as free.
                switch(daliResponseStatus)
				{
					case (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES://I know your type.
						foundAddress[i]=daliResponseVal;
						TreeNodeDevice[i]=TreeNodeDevices.Nodes.Add(getDaliDeviceTypeString(daliResponseVal)+"(A"+i.ToString("D2")+")");
						TreeNodeDevice[i].Name=tmp_dali_address.ToString();
						treeviewAddDeviceToGroup(TreeNodeDevice[i],tmp_dali_address);
						treeViewDali.ExpandAll();
						updateToolStripStatusLabelAddressCount();
						Application.DoEvents();
						break;
					case (byte)dali_rcmd_status.DALI_NO_YES://I am here,but I know not yourt type.
						// 0xfe marks a slot that answered without a usable type; its node is not
						// added to any group.
						foundAddress[i]=0xfe;
						TreeNodeDevice[i]=TreeNodeDevices.Nodes.Add("Error(A"+i.ToString("D2")+")");
                        TreeNodeDevice[i].Name = tmp_dali_address.ToString();
						treeViewDali.ExpandAll();
						updateToolStripStatusLabelAddressCount();
						Application.DoEvents();
						break;
				}
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clears the short addresses and assigns fresh ones through searchNewAddress, but only
		/// when a broadcast status query gets a reply.
		/// </summary>
		private void  buttonReassigningAddress_Click(object sender, System.EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			treeviewDelAllDeviceFromGroup();
			delSubNodes(TreeNodeDevices);

			byte tmp_response_val,tmp_response_status;
			// Address 0xff is broadcast, so a reply from any device, clean or not, is enough to go
			// ahead. With no reply, nothing is deleted.
			writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_QUERY_STATUS,0xff,0,out tmp_response_val,out tmp_response_status);
			if((tmp_response_status==(byte)dali_rcmd_status.DALI_QUERY_VALUE_YES) || 
				(tmp_response_status==(byte)dali_rcmd_status.DALI_NO_YES))
			{
				// deletAddress gets the broadcast value, which the delete button also treats as
				// all devices. foundAddress is zeroed so every slot counts as free during the
				// search.
				deletAddress(0xff);
				delSubNodes(TreeNodeDevices);

				for(int i=0;i<64;i++)
					foundAddress[i]=0;

				searchNewAddress();//modify this function if you want assign your special address to dalil device.
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Keeps each device that answers its slot with a type. It clears the address of slots
		/// whose reply is heard but unreadable, then runs searchNewAddress so devices without an
		/// address get free slots next to the kept ones.
		/// </summary>
		private void  buttonExtendedAddressing_Click(object sender, System.EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			treeviewDelAllDeviceFromGroup();
			delSubNodes(TreeNodeDevices);

			byte tmp_response_val,tmp_response_status;
			writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_QUERY_STATUS,0xff,0,out tmp_response_val,out tmp_response_status);
			if((tmp_response_status==(byte)dali_rcmd_status.DALI_QUERY_VALUE_YES) || 
				(tmp_response_status==(byte)dali_rcmd_status.DALI_NO_YES))
			{
				for(byte i=0;i<64;i++)
				{
					foundAddress[i]=0;
					byte tmp_dali_address = (byte)(i<<1);

					// foundAddress[i] is reset just above, so a slot that stays silent ends up
					// free.
					writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_QUERY_DEVICE_TYPE,tmp_dali_address,0,out tmp_response_val,out tmp_response_status);
					switch(tmp_response_status)
					{
						case (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES:
							foundAddress[i]=tmp_response_val;
							TreeNodeDevice[i]=TreeNodeDevices.Nodes.Add(getDaliDeviceTypeString(tmp_response_val)+"(A"+i.ToString("D2")+")");
							TreeNodeDevice[i].Name=tmp_dali_address.ToString();
							treeviewAddDeviceToGroup(TreeNodeDevice[i],tmp_dali_address);

							treeViewDali.ExpandAll();
							Application.DoEvents();
							break;
						// An unreadable reply leads to deletAddress on that wire address, so
						// whatever answers there loses its address and the search below can pick
						// it up again.
						case (byte)dali_rcmd_status.DALI_NO_YES:
							deletAddress(tmp_dali_address);
							foundAddress[i]=0;
							break;
					}
					updateToolStripStatusLabelAddressCount();
				}
				// Slots kept by the scan are already nonzero in foundAddress when the search
				// starts.
				searchNewAddress();
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Deletes the address of the selected node. The broadcast value 0xff clears the whole list
		/// and all tables, while wire addresses 0 to 127 remove a single device node.
		/// </summary>
		private void  buttonDeleteAddress_Click(object sender, System.EventArgs e)
		{
			deletAddress(selectedDaliAddress);
			// 0xff shifted right gives 127, which is above 0x3f, so broadcast never reaches the
			// single-device branch.
			if(selectedDaliAddress==0xff)
			{
				delSubNodes(TreeNodeDevices);
				treeviewDelAllDeviceFromGroup();
				for(int index=0;index<64;index++)
					foundAddress[index]=0;

				updateToolStripStatusLabelAddressCount();
			}else if((selectedDaliAddress>>1)<=0x3f){
				// selectedDaliAddress holds the wire form, so >>1 gives the slot index. A group
				// (128 or more) keeps its node; its members leave the list on the next search.
				foundAddress[selectedDaliAddress>>1]=0;
				treeViewDali.SelectedNode.Remove();
				treeviewDelDeviceFromGroupByName(selectedDaliAddress.ToString());
			}
		}

		private void  buttonChangAddress_Click(object sender, System.EventArgs e)
		{
			if(comboBoxAddress.Text!="")
			{
				// The parsed number is checked only against the upper bound 63. New address n is
				// then sent as (n<<1)|1, so 10 becomes 21.
				if(GetDecStringToInt(comboBoxAddress.Text)<=0x3f){
					if((selectedDaliAddress>>1)<=0x3f)
					{
						bool isQuery;
						byte cmd;
						bool sendTwice;
						byte dtr_val;
						// The table's dtr_val is overwritten just below; only cmd and sendTwice
						// from the DTR entry are used.
						findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, out cmd, out dtr_val, out sendTwice, out isQuery);

						dtr_val=(byte)((GetDecStringToInt(comboBoxAddress.Text)<<1) | 1);

						byte daliResponseVal,daliResponseStatus;
						// The first frame loads DTR with the new address, and the store command
						// then copies DTR into the selected device, so the two frames must go in
						// this order.
						WriteToDali(cmd, 0, dtr_val, sendTwice, true, out daliResponseVal, out daliResponseStatus);

						findDaliCmdDetails(dali_cmd_number.DALI_CMD_STORE_DTR_AS_SHORT_ADDRESS, out cmd, out dtr_val, out sendTwice, out isQuery);

						// Bit 0 is set on the selected address to make this a command frame, with
						// the store opcode as data. foundAddress and the tree are not updated, so
						// the new address appears only after a new scan.
						WriteToDali((byte)(selectedDaliAddress|1), 0, dtr_val, sendTwice, true, out daliResponseVal, out daliResponseStatus);
						updateToolStripStatusLabelAddressCount();
					}else{
						MessageBox.Show("需要选择一个DALI设备来修改！","提示信息" ,MessageBoxButtons.OK, MessageBoxIcon.Information );
					}
				}
				else
					MessageBox.Show("DALI设备地址必须在0-63范围内！","提示信息" ,MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
			else
				MessageBox.Show("DALI设备地址必须在0-63范围内！","提示信息" ,MessageBoxButtons.OK, MessageBoxIcon.Information );
		}


		#region DALI设备开关处理函数
		private void  buttonReset_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_RESET,selectedDaliAddress,0);
			// The sleep blocks the UI thread for 350 ms after the reset frame, so this form sends
			// nothing else in that time.
			System.Threading.Thread.Sleep(350);
		}
		private void  buttonMin_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_RECALL_MIN_LEVEL,selectedDaliAddress,0);
		}
		private void  buttonMax_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_RECALL_MAX_LEVEL,selectedDaliAddress,0);
		}
		private void  buttonUp_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_UP,selectedDaliAddress,0);
		}
		private void  buttonDown_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_DOWN,selectedDaliAddress,0);
		}
		private void  buttonOff_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_OFF,selectedDaliAddress,0);
		}
		#endregion

		#region DALI 功率调节处理函数

		#region 设置DALI设备的功率索引函数
		/// <summary>
		/// Sends a direct level frame and refreshes both level text boxes. The scroll bars are set
		/// from the Value_ARC field, not from levelValue, so callers set Value_ARC to the same
		/// value first, as each caller in this file does.
		/// </summary>
		private void setLevelDap(byte daliAddress,byte levelValue,bool isLinearChecked)
		{
			byte daliResponseVal,daliResponseStatus;
            // Clearing bit 0 with &0xFE makes this a direct arc power frame whose data byte is the
            // level itself, so wire address 11 goes out as 10.
            WriteToDali((byte)(daliAddress&0xFE),0,levelValue,false,true,out daliResponseVal,out daliResponseStatus);

			// Level 255 is shown as "Mask"; in DALI a direct level of 255 leaves the output
			// unchanged.
			if(levelValue==255)
			{
				textBoxLevel.Text="Mask";
				textBoxLevel1.Text="Mask";
			}else if(isLinearChecked){
				// The linear view computes level*100/254, so 127 gives 50.0 and 203 gives 79.92.
				double tmpPreCnt=levelValue*100/254.0;
				if(tmpPreCnt<10){
					textBoxLevel.Text=levelValue+" ["+tmpPreCnt.ToString("F1")+"%]";
					textBoxLevel1.Text=levelValue+" ["+tmpPreCnt.ToString("F1")+"%]";
				}else{
					textBoxLevel.Text=levelValue+" ["+tmpPreCnt.ToString("F1")+"%]";
					textBoxLevel1.Text=levelValue+" ["+(int)tmpPreCnt+"%]";
				}
			}else{
				// The log view looks the level up in logLevelToPersent, so that table must cover
				// indexes 0 to 254.
				textBoxLevel.Text=levelValue+" ["+logLevelToPersent[levelValue]+"%]";			
				textBoxLevel1.Text=levelValue+" ["+logLevelToPersent[levelValue]+"%]";			
			}

			// The bars move only for real levels. vScrollBarArc is inverted, so level 254 puts its
			// thumb at Maximum-254.
			if(levelValue<255)
			{
				vScrollBarArc.Value=vScrollBarArc.Maximum-Value_ARC;
				hScrollBarLevel1.Value=Value_ARC;
			}
		}
		#endregion

		#region 设置DALI 功率调节索引值
		private void vScrollBarArc_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// The vertical bar is read upside down, level = Maximum - Value, so a thumb at Value 0
			// gives level Maximum.
			Value_ARC=(byte)(vScrollBarArc.Maximum-vScrollBarArc.Value);
			textBoxLevelShow(Value_ARC,checkBoxLinear.Checked);

			// While the thumb is still held, only the text is updated. The level is sent once on
			// release (EndScroll; Mono still holds the mouse capture then), which stops a flood of
			// bus frames during a drag.
			if(e.Type==ScrollEventType.EndScroll)
			{
				setLevelDap(selectedDaliAddress,Value_ARC,checkBoxLinear.Checked);
			}
		}
		#endregion

		#region 设置DALI功率相关固定按键处理
		private void  buttonLevel_0_Click(object sender, System.EventArgs e)
		{
			Value_ARC=0;
			setLevelDap(selectedDaliAddress,Value_ARC,checkBoxLinear.Checked);
		}
		/// <summary>
		/// The presets depend on the mode. In linear mode, 3 shows as 1.2% by level*100/254, while
		/// the log value is shown through logLevelToPersent.
		/// </summary>
		private void  buttonLevel_5_Click(object sender, System.EventArgs e)
		{
			if(checkBoxLinear.Checked)
			{
				Value_ARC=3;
			}else{
				Value_ARC=85;
			}
			setLevelDap(selectedDaliAddress,Value_ARC,checkBoxLinear.Checked);
		}
		/// <summary>
		/// The linear preset 64 reads as 25.2%.
		/// </summary>
		private void  buttonLevel_25_Click(object sender, System.EventArgs e)
		{
			if(checkBoxLinear.Checked)
			{
				Value_ARC=64;
			}else{
				Value_ARC=203;
			}
			setLevelDap(selectedDaliAddress,Value_ARC,checkBoxLinear.Checked);
		}
		/// <summary>
		/// The linear preset 127 reads as 50.0%.
		/// </summary>
		private void  buttonLevel_50_Click(object sender, System.EventArgs e)
		{
			if(checkBoxLinear.Checked)
			{
				Value_ARC=127;
			}else{
				Value_ARC=229;
			}
			setLevelDap(selectedDaliAddress,Value_ARC,checkBoxLinear.Checked);
		}
		/// <summary>
		/// The linear preset 203 reads as 79.9%.
		/// </summary>
		private void  buttonLevel_80_Click(object sender, System.EventArgs e)
		{
			if(checkBoxLinear.Checked)
			{
				Value_ARC=203;
			}else{
				Value_ARC=246;
			}
			setLevelDap(selectedDaliAddress,Value_ARC,checkBoxLinear.Checked);
		}
		/// <summary>
		/// 254 is the top of the linear scale, 254*100/254 = 100.0%.
		/// </summary>
		private void  buttonLevel_100_Click(object sender, System.EventArgs e)
		{
			Value_ARC=254;
			setLevelDap(selectedDaliAddress,Value_ARC,checkBoxLinear.Checked);
        }
		private void  buttonContiuousUp_Click(object sender, System.EventArgs e)
		{
			// Like the other fixed commands here, including the scenes below, this passes the
			// selected address unchanged with data 0.
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_CONTIUOUS_UP,selectedDaliAddress,0);
		}
		private void  buttonContiuousDown_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_CONTIUOUS_DOWN,selectedDaliAddress,0);
		}
		private void  buttonGoToLastActiveLevel_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_LAST_ACTIVE_LEVEL,selectedDaliAddress,0);
		}
		//Identify your device
		private void  buttonIdentifyDevice_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_IDENTIFY_DEVICE,selectedDaliAddress,0);
		}
		// Scene functions
		private void  buttonScen0_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_0,selectedDaliAddress,0);
		}
		private void  buttonScene1_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_1,selectedDaliAddress,0);
		}
		private void  buttonScene2_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_2,selectedDaliAddress,0);
		}
		private void  buttonScene3_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_3,selectedDaliAddress,0);
		}
		private void  buttonScene4_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_4,selectedDaliAddress,0);
		}
		private void  buttonScene5_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_5,selectedDaliAddress,0);
		}
		private void  buttonScene6_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_6,selectedDaliAddress,0);
		}
		private void  buttonScene7_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_7,selectedDaliAddress,0);
		}
		private void  buttonScene8_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_8,selectedDaliAddress,0);
		}
		private void  buttonScene9_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_9,selectedDaliAddress,0);
		}
		private void  buttonScene10_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_10,selectedDaliAddress,0);
		}
		private void  buttonScene11_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_11,selectedDaliAddress,0);
		}
		private void  buttonScene12_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_12,selectedDaliAddress,0);
		}
		private void  buttonScene13_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_13,selectedDaliAddress,0);
		}
		private void  buttonScene14_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_14,selectedDaliAddress,0);
		}
		private void  buttonScene15_Click(object sender, System.EventArgs e)
		{
			buttonSendDaliCmd(dali_cmd_number.DALI_CMD_GO_TO_SCENE_15,selectedDaliAddress,0);
		}
		#endregion

		#endregion

		#region DALI 色调调节处理函数

		#region 设置DALI色调函数
		/// <summary>
		/// Sends a colour value in units where 1000000/value gives kelvin. The low byte goes into
		/// DTR and the high byte into DTR1, then extended commands 231 and 226 for device type 8 go
		/// to daliAddress, so both data registers are loaded before the commands. For example, 400
		/// splits into 144 and 1.
		/// </summary>
		void sendColorTemperature(byte daliAddress,int cctValue)
		{
			bool isQuery;
			byte cmd;
			bool sendTwice;
			byte dtr_val;
			findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, out cmd, out dtr_val, out sendTwice, out isQuery);
			
			// Only the low 16 bits of cctValue are sent, through this byte and the >>8 byte below.
			dtr_val = (byte)(cctValue & 0xFF);
			byte daliResponseVal,daliResponseStatus;
			WriteToDali(cmd, 0, dtr_val, sendTwice, true, out daliResponseVal, out daliResponseStatus);

			findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_1, out cmd, out dtr_val, out sendTwice, out isQuery);

			dtr_val = (byte)(cctValue >> 8);
			WriteToDali(cmd, 0, dtr_val, sendTwice, true, out daliResponseVal, out daliResponseStatus);

			// 231 is sent before 226; neither status is checked or returned.
			WriteToDaliExtendedCmd(dali_cmd_number.DALI_CMD_APP_EXTENDED_231,daliAddress,8,out daliResponseVal,out daliResponseStatus);
			WriteToDaliExtendedCmd(dali_cmd_number.DALI_CMD_APP_EXTENDED_226,daliAddress,8,out daliResponseVal,out daliResponseStatus);
		}
		#endregion

		#region 设置DALI色调相关固定按键处理
		private void  buttonColorTemperature2500K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=400;//1000000/400=2500
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			// The kelvin text rounds down to hundreds by integer division, so 370 gives 2702, then
			// 27, then 2700.
			textBoxColorTemperature.Text = (1000000/Value_CCT/100*100).ToString()+"K";
			// The bar is mirrored: Value = Maximum - Value_CCT + Minimum, so Value_CCT at Minimum
			// puts the thumb at Maximum. Setting a Value outside the bar's range throws
			// ArgumentOutOfRangeException.
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		private void  buttonColorTemperature2700K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=370;//1000000/370=2702=2700
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			textBoxColorTemperature.Text = (1000000/Value_CCT/100*100).ToString()+"K";
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		private void  buttonColorTemperature3000K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=333;
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			textBoxColorTemperature.Text = (1000000/Value_CCT/100*100).ToString()+"K";
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		private void  buttonColorTemperature3500K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=286;
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			textBoxColorTemperature.Text =(1000000/Value_CCT/100*100).ToString()+"K";
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		private void  buttonColorTemperature4000K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=250;
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			textBoxColorTemperature.Text =(1000000/Value_CCT/100*100).ToString()+"K";
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		private void  buttonColorTemperature4200K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=238;
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			textBoxColorTemperature.Text =(1000000/Value_CCT/100*100).ToString()+"K";
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		private void  buttonColorTemperature4500K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=222;
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			textBoxColorTemperature.Text =(1000000/Value_CCT/100*100).ToString()+"K";
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		private void  buttonColorTemperature5000K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=200;
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			textBoxColorTemperature.Text =(1000000/Value_CCT/100*100).ToString()+"K";
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		private void  buttonColorTemperature5700K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=175;
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			textBoxColorTemperature.Text =(1000000/Value_CCT/100*100).ToString()+"K";
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		private void  buttonColorTemperature6000K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=167;
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			textBoxColorTemperature.Text =(1000000/Value_CCT/100*100).ToString()+"K";
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		private void  buttonColorTemperature6500K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=153;
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			textBoxColorTemperature.Text =(1000000/Value_CCT/100*100).ToString()+"K";
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		private void  buttonColorTemperature7000K_Click(object sender, System.EventArgs e)
		{
			Value_CCT=142;
			sendColorTemperature(selectedDaliAddress,Value_CCT);
			textBoxColorTemperature.Text =(1000000/Value_CCT/100*100).ToString()+"K";
			hScrollBarColorTemperature.Value=hScrollBarColorTemperature.Maximum-Value_CCT+hScrollBarColorTemperature.Minimum;
		}
		#endregion

		#region 设置DALI色调索引值
		private void hScrollBarColorTemperature_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// This is the same mirror formula read back. It is its own inverse, so Value_CCT
			// matches what the buttons set.
			Value_CCT=hScrollBarColorTemperature.Maximum-hScrollBarColorTemperature.Value+hScrollBarColorTemperature.Minimum;
			textBoxColorTemperature.Text =(1000000/Value_CCT/100*100).ToString()+"K";
			// The text follows the drag, but the value is sent only at EndScroll, as with the
			// level bar.
			if(e.Type==ScrollEventType.EndScroll)
			{
				sendColorTemperature(selectedDaliAddress,Value_CCT);
			}
		}
		#endregion

		#endregion

		#region DALI 第二套功率调节处理函数
		/// <summary>
		/// Unlike vScrollBarArc, this bar is not mirrored: its Value is the level.
		/// </summary>
		private void hScrollBarLevel1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			Value_ARC=(byte)hScrollBarLevel1.Value ;
			textBoxLevelShow(Value_ARC,checkBoxLinear.Checked);
			if(e.Type==ScrollEventType.EndScroll)
			{
				setLevelDap(selectedDaliAddress,Value_ARC,checkBoxLinear.Checked);
			}
		}
		
		/// <summary>
		/// Shows the same text as setLevelDap without sending anything, and is used while a bar is
		/// dragged. It also moves both bars to Value_ARC, which sets the bar being dragged to the
		/// value it already has.
		/// </summary>
		void textBoxLevelShow(byte levelValue,bool isLinearChecked)
		{
			if(levelValue==255)
			{
				textBoxLevel.Text="Mask";
				textBoxLevel1.Text="Mask";
			}else if(isLinearChecked){
				double tmpPreCnt=levelValue*100/254.0;
				if(tmpPreCnt<10){
					textBoxLevel.Text=levelValue+" ["+tmpPreCnt.ToString("F1")+"%]";
					textBoxLevel1.Text=levelValue+" ["+tmpPreCnt.ToString("F1")+"%]";
				}else{
					textBoxLevel.Text=levelValue+" ["+tmpPreCnt.ToString("F1")+"%]";
					textBoxLevel1.Text=levelValue+" ["+(int)tmpPreCnt+"%]";
				}
			}else{
				textBoxLevel.Text=levelValue+" ["+logLevelToPersent[levelValue]+"%]";			
				textBoxLevel1.Text=levelValue+" ["+logLevelToPersent[levelValue]+"%]";			
			}

			if(levelValue<255)
			{
				vScrollBarArc.Value=vScrollBarArc.Maximum-Value_ARC;
				hScrollBarLevel1.Value=Value_ARC;
			}			
		}

		/// <summary>
		/// 255 goes out as a direct level; setLevelDap shows "Mask" and leaves both bars where they
		/// are.
		/// </summary>
		private void buttonLevelMask_Click(object sender, System.EventArgs e)
		{
			Value_ARC=255;
			setLevelDap(selectedDaliAddress,Value_ARC,checkBoxLinear.Checked);
		}
		#endregion
		#endregion


		#region 读取CCT调节值函数
		//cctValue返回当前色调值
		//daliResponseStatus返回函数执行状态
		void readColorTemperatureValue(byte daliAddress,byte dtr,out long cctValue,out byte daliResponseStatus)
		{
			// Reads a 16-bit value. dtr is loaded into DTR, extended command 250 returns the high
			// byte, then QUERY CONTENT DTR returns the low byte. If the extended query fails,
			// cctValue is 0 with status 0; if only the DTR read fails, cctValue holds just the
			// high byte with status 0, so callers must check status.
			long tmp_cctValue=0;

			bool isQuery;
			byte cmd;
			bool sendTwice;
			byte dtr_val;
			findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, out cmd, out dtr_val, out sendTwice, out isQuery);
			
			dtr_val = dtr;

			byte daliResponseVal;
			WriteToDali(cmd, 0, dtr_val, sendTwice, true, out daliResponseVal, out daliResponseStatus);

			// The high byte comes back from this extended query, and the low byte is then read
			// from DTR. Both go to daliAddress.
			WriteToDaliExtendedCmd(dali_cmd_number.DALI_CMD_APP_EXTENDED_250,daliAddress,8,out daliResponseVal,out daliResponseStatus);
			if(daliResponseStatus==(byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
			{
				tmp_cctValue=daliResponseVal;

				findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_CONTENT_DTR, out cmd, out dtr_val, out sendTwice, out isQuery);
				// daliAddress is ORed with the command bits, so it is expected in wire form with
				// bit 0 clear.
				WriteToDali((byte)(daliAddress | cmd), 0, dtr_val, sendTwice, true, out daliResponseVal, out daliResponseStatus);
				if(daliResponseStatus==(byte)dali_rcmd_status.DALI_QUERY_VALUE_YES)
				{
					// The high byte is shifted up by 8 and the low byte added, so 1 and 144 give
					// 256+144 = 400.
					tmp_cctValue=(tmp_cctValue<<8)+daliResponseVal;
				}else
					daliResponseStatus=0;
			}else
				daliResponseStatus=0;

			cctValue=tmp_cctValue;
		}
		#endregion
	}
}
