using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DaliController
{
    public partial class DaliForm : System.Windows.Forms.Form
    {
        // The selection in its arc level form: n<<1 for short address n, 0x80|(g<<1) for group g,
        // 0xFF for all gear.
        byte selectedDaliAddress = 0xFF;
        byte Value_ARC;
        // Colour temperature in mirek.
        int Value_CCT;
        // The device type found at each short address. 0 is also a device type (fluorescent lamp):
        // an address is in use when TreeNodeDevices holds its node.
        byte[] foundAddress = new byte[64];
        TreeNode[] TreeNodeDevice = new TreeNode[64];
        // Every node's Name is the address that selecting it sends to; 255 means all gear.
        TreeNode TreeNodeDevices = new TreeNode("DALI devices") { Name = "255" };
        TreeNode TreeNodeGroups = new TreeNode("Groups", Enumerable.Range(0, 16).Select(g => new TreeNode("Group " + g) { Name = (0x80 | (g << 1)).ToString() }).ToArray()) { Name = "255" };

        // Percent shown for each arc level on DALI's logarithmic dimming curve: 0 is off, 1 to 254
        // run from 0.1% to 100%, and 255 is MASK.
        static readonly string[] logLevelToPersent = Enumerable.Range(0, 256).Select(n => n == 0 ? "0" : n == 255 ? "MASK" : Math.Pow(10, (n - 1) / (253 / 3.0) - 1).ToString("G3")).ToArray();

        static readonly string[] daliDeviceTypeNames = { "Fluorescent lamp", "Emergency lighting", "Discharge lamp", "Low voltage halogen lamp", "Incandescent lamp", "DC voltage", "LED module", "Switching", "Colour control" };

        private void treeViewDali_AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectedDaliAddress = byte.Parse(e.Node.Name);
        }

        /// <summary>
        /// The value of decimal text. Text that is not a plain decimal number, such as "MASK",
        /// gives int.MaxValue, which every caller's range check refuses.
        /// </summary>
        int GetDecStringToInt(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value) ? value : int.MaxValue;
        }

        string getDaliDeviceTypeString(byte deviceType)
        {
            return deviceType < daliDeviceTypeNames.Length ? daliDeviceTypeNames[deviceType] : "Type " + deviceType;
        }

        /// <summary>
        /// The lowest free short address, 64 when all are taken.
        /// </summary>
        byte foundUnusedAddress()
        {
            byte address = 0;
            while (address < 64 && TreeNodeDevices.Nodes.ContainsKey((address << 1).ToString()))
                address++;
            return address;
        }

        /// <summary>
        /// Narrows the search address byte that searchCmd sets (the bytes below it stay at 0xFF) to
        /// the lowest value at which COMPARE is still answered: it halves the range 0 to upper while
        /// more than linearSpan values are left, then walks up in steps of step. An answer and a
        /// collision both mean that some gear's random address is at or below the search address.
        /// </summary>
        void binSearch(dali_cmd_number searchCmd, byte upper, byte linearSpan, byte step)
        {
            byte recvValue, status;
            int low = 0;
            int high = upper;
            while (high - low > linearSpan)
            {
                int middle = (low + high) / 2;
                writeToDaliByCmdNumber(searchCmd, 0, (byte)middle, out recvValue, out status);
                writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_COMPARE, 0, 0, out recvValue, out status);
                if ((status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES) || (status == (byte)dali_rcmd_status.DALI_NO_YES))
                    high = middle;
                else
                    low = middle + 1;
            }
            for (; low < high; low += step)
            {
                writeToDaliByCmdNumber(searchCmd, 0, (byte)low, out recvValue, out status);
                writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_COMPARE, 0, 0, out recvValue, out status);
                if ((status == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES) || (status == (byte)dali_rcmd_status.DALI_NO_YES))
                    return;
            }
            writeToDaliByCmdNumber(searchCmd, 0, (byte)high, out recvValue, out status);
        }

        /// <summary>
        /// Removes the short address of the gear at daliAddress (0xFF: of all gear).
        /// </summary>
        void deletAddress(byte daliAddress)
        {
            byte recvValue, status;
            writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, 0, 0xFF, out recvValue, out status);
            writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_STORE_DTR_AS_SHORT_ADDRESS, daliAddress, 0, out recvValue, out status);
        }

        void delSubNodes(TreeNode node)
        {
            node.Nodes.Clear();
        }

        /// <summary>
        /// Lists the device under each group node that its QUERY GROUPS answers name.
        /// </summary>
        void treeviewAddDeviceToGroup(TreeNode node, byte daliAddress)
        {
            byte groups0_7, groups8_15, status0_7, status8_15;
            writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_QUERY_GROUPS_0_7, daliAddress, 0, out groups0_7, out status0_7);
            writeToDaliByCmdNumber(dali_cmd_number.DALI_CMD_QUERY_GROUPS_8_15, daliAddress, 0, out groups8_15, out status8_15);
            int groups = (status0_7 == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES ? groups0_7 : 0) | (status8_15 == (byte)dali_rcmd_status.DALI_QUERY_VALUE_YES ? groups8_15 << 8 : 0);
            for (int g = 0; g < 16; g++)
                if (((groups >> g) & 1) == 1)
                    TreeNodeGroups.Nodes[g].Nodes.Add(node.Name, node.Text);
        }

        void treeviewDelAllDeviceFromGroup()
        {
            foreach (TreeNode group in TreeNodeGroups.Nodes)
                group.Nodes.Clear();
        }

        void treeviewDelDeviceFromGroupByName(string name)
        {
            foreach (TreeNode group in TreeNodeGroups.Nodes)
                group.Nodes.RemoveByKey(name);
        }

        void updateToolStripStatusLabelAddressCount()
        {
            toolStripStatusLabelAddressCount.Text = "Addresses: " + TreeNodeDevices.Nodes.Count;
        }
    }
}
