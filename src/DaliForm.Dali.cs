using System;

namespace DaliController
{
    /// <summary>
    /// Every DALI command the form sends. An addressed command's value is its opcode (IEC 62386-102,
    /// and 62386-207/209 for DALI_CMD_APP_EXTENDED_n, which ENABLE DEVICE TYPE must come before). A
    /// special command's value is 0x100 plus its own address byte. The 16-member runs keep the
    /// standard's order, so callers reach member n as ..._0 + n.
    /// </summary>
    public enum dali_cmd_number
    {
        DALI_CMD_OFF = 0x00,
        DALI_CMD_UP = 0x01,
        DALI_CMD_DOWN = 0x02,
        DALI_CMD_RECALL_MAX_LEVEL = 0x05,
        DALI_CMD_RECALL_MIN_LEVEL = 0x06,
        DALI_CMD_GO_TO_LAST_ACTIVE_LEVEL = 0x0A,
        // UP and DOWN fade for 200 ms only. The continuous pair are CONTINUOUS UP and CONTINUOUS
        // DOWN of 62386-102 edition 2, which fade on until the next command or the level limit.
        DALI_CMD_CONTIUOUS_UP = 0x0B,
        DALI_CMD_CONTIUOUS_DOWN = 0x0C,
        DALI_CMD_GO_TO_SCENE_0 = 0x10,
        DALI_CMD_GO_TO_SCENE_1,
        DALI_CMD_GO_TO_SCENE_2,
        DALI_CMD_GO_TO_SCENE_3,
        DALI_CMD_GO_TO_SCENE_4,
        DALI_CMD_GO_TO_SCENE_5,
        DALI_CMD_GO_TO_SCENE_6,
        DALI_CMD_GO_TO_SCENE_7,
        DALI_CMD_GO_TO_SCENE_8,
        DALI_CMD_GO_TO_SCENE_9,
        DALI_CMD_GO_TO_SCENE_10,
        DALI_CMD_GO_TO_SCENE_11,
        DALI_CMD_GO_TO_SCENE_12,
        DALI_CMD_GO_TO_SCENE_13,
        DALI_CMD_GO_TO_SCENE_14,
        DALI_CMD_GO_TO_SCENE_15,
        DALI_CMD_RESET = 0x20,
        DALI_CMD_IDENTIFY_DEVICE = 0x25,
        DALI_CMD_STORE_THE_DTR_AS_POWER_ON_LEVEL = 0x2D,
        DALI_CMD_STORE_THE_DTR_AS_SYSTEM_FAILURE_LEVEL = 0x2C,
        DALI_CMD_STORE_DTR_AS_SCENE_0 = 0x40,
        DALI_CMD_STORE_DTR_AS_SCENE_1,
        DALI_CMD_STORE_DTR_AS_SCENE_2,
        DALI_CMD_STORE_DTR_AS_SCENE_3,
        DALI_CMD_STORE_DTR_AS_SCENE_4,
        DALI_CMD_STORE_DTR_AS_SCENE_5,
        DALI_CMD_STORE_DTR_AS_SCENE_6,
        DALI_CMD_STORE_DTR_AS_SCENE_7,
        DALI_CMD_STORE_DTR_AS_SCENE_8,
        DALI_CMD_STORE_DTR_AS_SCENE_9,
        DALI_CMD_STORE_DTR_AS_SCENE_10,
        DALI_CMD_STORE_DTR_AS_SCENE_11,
        DALI_CMD_STORE_DTR_AS_SCENE_12,
        DALI_CMD_STORE_DTR_AS_SCENE_13,
        DALI_CMD_STORE_DTR_AS_SCENE_14,
        DALI_CMD_STORE_DTR_AS_SCENE_15,
        DALI_CMD_REMOVE_FROM_SCENE_0 = 0x50,
        DALI_CMD_REMOVE_FROM_SCENE_1,
        DALI_CMD_REMOVE_FROM_SCENE_2,
        DALI_CMD_REMOVE_FROM_SCENE_3,
        DALI_CMD_REMOVE_FROM_SCENE_4,
        DALI_CMD_REMOVE_FROM_SCENE_5,
        DALI_CMD_REMOVE_FROM_SCENE_6,
        DALI_CMD_REMOVE_FROM_SCENE_7,
        DALI_CMD_REMOVE_FROM_SCENE_8,
        DALI_CMD_REMOVE_FROM_SCENE_9,
        DALI_CMD_REMOVE_FROM_SCENE_10,
        DALI_CMD_REMOVE_FROM_SCENE_11,
        DALI_CMD_REMOVE_FROM_SCENE_12,
        DALI_CMD_REMOVE_FROM_SCENE_13,
        DALI_CMD_REMOVE_FROM_SCENE_14,
        DALI_CMD_REMOVE_FROM_SCENE_15,
        DALI_CMD_ADD_TO_GROUP_0 = 0x60,
        DALI_CMD_ADD_TO_GROUP_1,
        DALI_CMD_ADD_TO_GROUP_2,
        DALI_CMD_ADD_TO_GROUP_3,
        DALI_CMD_ADD_TO_GROUP_4,
        DALI_CMD_ADD_TO_GROUP_5,
        DALI_CMD_ADD_TO_GROUP_6,
        DALI_CMD_ADD_TO_GROUP_7,
        DALI_CMD_ADD_TO_GROUP_8,
        DALI_CMD_ADD_TO_GROUP_9,
        DALI_CMD_ADD_TO_GROUP_10,
        DALI_CMD_ADD_TO_GROUP_11,
        DALI_CMD_ADD_TO_GROUP_12,
        DALI_CMD_ADD_TO_GROUP_13,
        DALI_CMD_ADD_TO_GROUP_14,
        DALI_CMD_ADD_TO_GROUP_15,
        DALI_CMD_REMOVE_FROM_GROUP_0 = 0x70,
        DALI_CMD_REMOVE_FROM_GROUP_1,
        DALI_CMD_REMOVE_FROM_GROUP_2,
        DALI_CMD_REMOVE_FROM_GROUP_3,
        DALI_CMD_REMOVE_FROM_GROUP_4,
        DALI_CMD_REMOVE_FROM_GROUP_5,
        DALI_CMD_REMOVE_FROM_GROUP_6,
        DALI_CMD_REMOVE_FROM_GROUP_7,
        DALI_CMD_REMOVE_FROM_GROUP_8,
        DALI_CMD_REMOVE_FROM_GROUP_9,
        DALI_CMD_REMOVE_FROM_GROUP_10,
        DALI_CMD_REMOVE_FROM_GROUP_11,
        DALI_CMD_REMOVE_FROM_GROUP_12,
        DALI_CMD_REMOVE_FROM_GROUP_13,
        DALI_CMD_REMOVE_FROM_GROUP_14,
        DALI_CMD_REMOVE_FROM_GROUP_15,
        DALI_CMD_STORE_DTR_AS_SHORT_ADDRESS = 0x80,
        DALI_CMD_QUERY_STATUS = 0x90,
        DALI_CMD_QUERY_VERSION_NUMBER = 0x97,
        DALI_CMD_QUERY_CONTENT_DTR = 0x98,
        DALI_CMD_QUERY_DEVICE_TYPE = 0x99,
        DALI_CMD_QUERY_PHYSICAL_MINIMUM_LEVEL = 0x9A,
        DALI_CMD_QUERY_OPERATING_MODE = 0x9E,
        DALI_CMD_QUERY_LIGHT_SOURCE_TYPE = 0x9F,
        DALI_CMD_QUERY_ACTUAL_LEVEL = 0xA0,
        DALI_CMD_QUERY_MAX_LEVEL = 0xA1,
        DALI_CMD_QUERY_MIN_LEVEL = 0xA2,
        DALI_CMD_QUERY_POWER_ON_LEVEL = 0xA3,
        DALI_CMD_QUERY_SYSTEM_FAILURE_LEVEL = 0xA4,
        DALI_CMD_QUERY_FADE_TIME_FADE_RATE = 0xA5,
        DALI_CMD_QUERY_MANUFACTURER_SPECIFIC_MODE = 0xA6,
        DALI_CMD_QUERY_EXTENDED_FADE_TIME = 0xA8,
        DALI_CMD_QUERY_SCENE_LEVEL_0 = 0xB0,
        DALI_CMD_QUERY_SCENE_LEVEL_1,
        DALI_CMD_QUERY_SCENE_LEVEL_2,
        DALI_CMD_QUERY_SCENE_LEVEL_3,
        DALI_CMD_QUERY_SCENE_LEVEL_4,
        DALI_CMD_QUERY_SCENE_LEVEL_5,
        DALI_CMD_QUERY_SCENE_LEVEL_6,
        DALI_CMD_QUERY_SCENE_LEVEL_7,
        DALI_CMD_QUERY_SCENE_LEVEL_8,
        DALI_CMD_QUERY_SCENE_LEVEL_9,
        DALI_CMD_QUERY_SCENE_LEVEL_10,
        DALI_CMD_QUERY_SCENE_LEVEL_11,
        DALI_CMD_QUERY_SCENE_LEVEL_12,
        DALI_CMD_QUERY_SCENE_LEVEL_13,
        DALI_CMD_QUERY_SCENE_LEVEL_14,
        DALI_CMD_QUERY_SCENE_LEVEL_15,
        DALI_CMD_QUERY_GROUPS_0_7 = 0xC0,
        DALI_CMD_QUERY_GROUPS_8_15 = 0xC1,
        DALI_CMD_QUERY_RANDOM_ADDRESS_H = 0xC2,
        DALI_CMD_QUERY_RANDOM_ADDRESS_M = 0xC3,
        DALI_CMD_QUERY_RANDOM_ADDRESS_L = 0xC4,
        // 62386-209 (colour, device type 8): ACTIVATE, SET TEMPORARY COLOUR TEMPERATURE, STORE
        // COLOUR TEMPERATURE LIMIT, QUERY COLOUR STATUS, QUERY COLOUR VALUE. 62386-207 (LED,
        // device type 6): QUERY DIMMING CURVE, QUERY FEATURES, QUERY (MIN) FAST FADE TIME.
        DALI_CMD_APP_EXTENDED_226 = 226,
        DALI_CMD_APP_EXTENDED_231 = 231,
        DALI_CMD_APP_EXTENDED_238 = 238,
        DALI_CMD_APP_EXTENDED_240 = 240,
        DALI_CMD_APP_EXTENDED_242 = 242,
        DALI_CMD_APP_EXTENDED_248 = 248,
        DALI_CMD_APP_EXTENDED_250 = 250,
        DALI_CMD_APP_EXTENDED_253 = 253,
        DALI_CMD_APP_EXTENDED_254 = 254,
        DALI_CMD_TERMINATE = 0x1A1,
        DALI_CMD_DATA_TRANSFER_REGISTER_DTR = 0x1A3,
        DALI_CMD_INITIALISE = 0x1A5,
        DALI_CMD_RANDOMISE = 0x1A7,
        DALI_CMD_COMPARE = 0x1A9,
        DALI_CMD_WITHDRAW = 0x1AB,
        DALI_CMD_SEARCH_ADDR_H = 0x1B1,
        DALI_CMD_SEARCH_ADDR_M = 0x1B3,
        DALI_CMD_SEARCH_ADDR_L = 0x1B5,
        DALI_CMD_PROGRAM_SHORT_ADDRESS = 0x1B7,
        DALI_CMD_QUERY_SHORT_ADDRESS = 0x1BB,
        DALI_CMD_ENABLE_DEVICE_TYPE = 0x1C1,
        DALI_CMD_DATA_TRANSFER_REGISTER_1 = 0x1C3,
        DALI_CMD_DATA_TRANSFER_REGISTER_2 = 0x1C5,
    }

    /// <summary>
    /// The gateway's status for a frame: 0 when no gear answered, DALI_QUERY_VALUE_YES with the
    /// answer byte, DALI_NO_YES when the answer was not one clean byte (several gear at once).
    /// </summary>
    public enum dali_rcmd_status
    {
        DALI_NO_YES = 1,
        DALI_QUERY_VALUE_YES = 2,
    }

    public partial class DaliForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tells how a command goes on the bus: the bits ORed into the address byte (the command
        /// bit 1, or a special command's own address byte), the opcode (0 for a special command,
        /// which carries the caller's data), whether the frame is sent twice, as configuration
        /// commands must be, and whether it is a query.
        /// </summary>
        void findDaliCmdDetails(dali_cmd_number cmdNumber, out byte addressBits, out byte opcode, out bool sendTwice, out bool isQuery)
        {
            int code = (int)cmdNumber;
            bool special = code > 0xFF;
            addressBits = special ? (byte)code : (byte)1;
            opcode = special ? (byte)0 : (byte)code;
            sendTwice = (!special && code >= 0x20 && code <= 0x81) || cmdNumber == dali_cmd_number.DALI_CMD_INITIALISE
                || cmdNumber == dali_cmd_number.DALI_CMD_RANDOMISE || cmdNumber == dali_cmd_number.DALI_CMD_APP_EXTENDED_242;
            isQuery = (!special && code >= 0x90 && code <= 0xC4) || (!special && code >= 0xEE && code != 0xF2)
                || cmdNumber == dali_cmd_number.DALI_CMD_COMPARE || cmdNumber == dali_cmd_number.DALI_CMD_QUERY_SHORT_ADDRESS;
        }

        /// <summary>
        /// Sends one request frame to the gateway and reads its reply: 0xA5, the address byte, the
        /// extra byte (0 for DALI's 16-bit frames), the data byte and the flags (bit 0: send the
        /// frame twice, bit 1: a reply is wanted). The reply is 0x5A, the status and the answer.
        /// A port that is not open, or no reply in time, gives status 0.
        /// </summary>
        void WriteToDali(byte daliAddress, byte extraByte, byte data, bool sendTwice, bool waitForReply, out byte value, out byte status)
        {
            value = 0;
            status = 0;
            if (!serialPortDali.IsOpen)
                return;
            byte[] frame = { 0xA5, daliAddress, extraByte, data, (byte)((sendTwice ? 1 : 0) | (waitForReply ? 2 : 0)) };
            serialPortDali.DiscardInBuffer();
            serialPortDali.Write(frame, 0, frame.Length);
            if (!waitForReply)
                return;
            try
            {
                while (serialPortDali.ReadByte() != 0x5A)
                {
                }
                byte replyStatus = (byte)serialPortDali.ReadByte();
                value = (byte)serialPortDali.ReadByte();
                status = replyStatus;
            }
            catch (TimeoutException)
            {
                value = 0;
            }
        }

        /// <summary>
        /// Sends ENABLE DEVICE TYPE deviceType, then the application extended command to daliAddress.
        /// </summary>
        void WriteToDaliExtendedCmd(dali_cmd_number cmdNumber, byte daliAddress, byte deviceType, out byte value, out byte status)
        {
            writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_ENABLE_DEVICE_TYPE, 0, deviceType, out value, out status);
            writeToDaliByCmdNumber(cmdNumber, daliAddress, 0, out value, out status);
        }

        /// <summary>
        /// Sends a command as (daliAddress | address bits) with (opcode | data): a special command
        /// takes address 0 and its data, an addressed one its address and data 0.
        /// </summary>
        void writeToDaliByCmdNumber(dali_cmd_number cmdNumber, byte daliAddress, byte data, out byte value, out byte status)
        {
            byte addressBits;
            byte opcode;
            bool sendTwice;
            bool isQuery;
            findDaliCmdDetails(cmdNumber, out addressBits, out opcode, out sendTwice, out isQuery);
            WriteToDali((byte)(daliAddress | addressBits), 0, (byte)(opcode | data), sendTwice, true, out value, out status);
        }

        void buttonSendDaliCmd(dali_cmd_number cmdNumber, byte daliAddress, byte data)
        {
            byte value;
            byte status;
            writeToDaliByCmdNumber(cmdNumber, daliAddress, data, out value, out status);
        }
    }
}
