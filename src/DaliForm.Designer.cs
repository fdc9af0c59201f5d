using System;
using System.Windows.Forms;

namespace DaliController
{
    public partial class DaliForm : System.Windows.Forms.Form
    {
        public DaliForm(string portName)
        {
            InitializeComponent();
            try
            {
                serialPortDali.PortName = portName;
                serialPortDali.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法打开串口 " + portName + "：" + ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates, places and wires the controls. Every control's Name is its field name, because
        /// the handlers look the indexed rows up with Controls.Find(name + n, true).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPortDali = new System.IO.Ports.SerialPort(this.components);
            this.treeViewDali = new System.Windows.Forms.TreeView();
            this.buttonSearchDevices = new System.Windows.Forms.Button();
            this.buttonReassigningAddress = new System.Windows.Forms.Button();
            this.buttonExtendedAddressing = new System.Windows.Forms.Button();
            this.buttonDeleteAddress = new System.Windows.Forms.Button();
            this.comboBoxAddress = new System.Windows.Forms.ComboBox();
            this.buttonChangAddress = new System.Windows.Forms.Button();
            this.checkBoxLinear = new System.Windows.Forms.CheckBox();
            this.tabControlDali = new System.Windows.Forms.TabControl();
            this.tabPageControl = new System.Windows.Forms.TabPage();
            this.tabPageVariables = new System.Windows.Forms.TabPage();
            this.tabPageColour = new System.Windows.Forms.TabPage();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.tabPageScenes = new System.Windows.Forms.TabPage();
            this.tabPageColourScenes = new System.Windows.Forms.TabPage();
            this.tabPageColourLimits = new System.Windows.Forms.TabPage();
            this.statusStripDali = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelAddressCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.vScrollBarArc = new System.Windows.Forms.VScrollBar();
            this.textBoxLevel = new System.Windows.Forms.TextBox();
            this.buttonOff = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonMin = new System.Windows.Forms.Button();
            this.buttonMax = new System.Windows.Forms.Button();
            this.buttonContiuousUp = new System.Windows.Forms.Button();
            this.buttonContiuousDown = new System.Windows.Forms.Button();
            this.buttonGoToLastActiveLevel = new System.Windows.Forms.Button();
            this.buttonIdentifyDevice = new System.Windows.Forms.Button();
            this.buttonLevel_0 = new System.Windows.Forms.Button();
            this.buttonLevel_5 = new System.Windows.Forms.Button();
            this.buttonLevel_25 = new System.Windows.Forms.Button();
            this.buttonLevel_50 = new System.Windows.Forms.Button();
            this.buttonLevel_80 = new System.Windows.Forms.Button();
            this.buttonLevel_100 = new System.Windows.Forms.Button();
            this.buttonLevelMask = new System.Windows.Forms.Button();
            this.hScrollBarLevel1 = new System.Windows.Forms.HScrollBar();
            this.textBoxLevel1 = new System.Windows.Forms.TextBox();
            this.buttonScene0 = new System.Windows.Forms.Button();
            this.buttonScene1 = new System.Windows.Forms.Button();
            this.buttonScene2 = new System.Windows.Forms.Button();
            this.buttonScene3 = new System.Windows.Forms.Button();
            this.buttonScene4 = new System.Windows.Forms.Button();
            this.buttonScene5 = new System.Windows.Forms.Button();
            this.buttonScene6 = new System.Windows.Forms.Button();
            this.buttonScene7 = new System.Windows.Forms.Button();
            this.buttonScene8 = new System.Windows.Forms.Button();
            this.buttonScene9 = new System.Windows.Forms.Button();
            this.buttonScene10 = new System.Windows.Forms.Button();
            this.buttonScene11 = new System.Windows.Forms.Button();
            this.buttonScene12 = new System.Windows.Forms.Button();
            this.buttonScene13 = new System.Windows.Forms.Button();
            this.buttonScene14 = new System.Windows.Forms.Button();
            this.buttonScene15 = new System.Windows.Forms.Button();
            this.textBoxActualDimLevel = new System.Windows.Forms.TextBox();
            this.comboBoxPowerOnLevel = new System.Windows.Forms.ComboBox();
            this.comboBoxSystemFailureLevel = new System.Windows.Forms.ComboBox();
            this.comboBoxMinLevel = new System.Windows.Forms.ComboBox();
            this.comboBoxMaxLevel = new System.Windows.Forms.ComboBox();
            this.textBoxPhysicalMinLevel = new System.Windows.Forms.TextBox();
            this.comboBoxFadeRate = new System.Windows.Forms.ComboBox();
            this.comboBoxFadeTime = new System.Windows.Forms.ComboBox();
            this.comboBoxFastFadeTime = new System.Windows.Forms.ComboBox();
            this.textBoxMinFastFadeTime = new System.Windows.Forms.TextBox();
            this.comboBoxDimmingCurve = new System.Windows.Forms.ComboBox();
            this.textBoxFeatures = new System.Windows.Forms.TextBox();
            this.comboBoxExtendedFadeTimeBase = new System.Windows.Forms.ComboBox();
            this.comboBoxExtendedFadeTimeMulti = new System.Windows.Forms.ComboBox();
            this.textBoxDTR = new System.Windows.Forms.TextBox();
            this.textBoxRandomAddressH = new System.Windows.Forms.TextBox();
            this.textBoxRandomAddressM = new System.Windows.Forms.TextBox();
            this.textBoxRandomAddressL = new System.Windows.Forms.TextBox();
            this.textBoxGroup0_7 = new System.Windows.Forms.TextBox();
            this.textBoxGroup8_15 = new System.Windows.Forms.TextBox();
            this.textBoxVersionNumber = new System.Windows.Forms.TextBox();
            this.textBoxDeviceType = new System.Windows.Forms.TextBox();
            this.textBoxLightSourceType = new System.Windows.Forms.TextBox();
            this.textBoxOperatingMode2 = new System.Windows.Forms.TextBox();
            this.textBoxManufacturerSpecificMode = new System.Windows.Forms.TextBox();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.labelStatusReady = new System.Windows.Forms.Label();
            this.labelStatusLampFailure = new System.Windows.Forms.Label();
            this.labelStatusLampOn = new System.Windows.Forms.Label();
            this.labelStatusLimitViolation = new System.Windows.Forms.Label();
            this.labelStatusFadeActive = new System.Windows.Forms.Label();
            this.labelStatusResetState = new System.Windows.Forms.Label();
            this.labelStatusAddressMissing = new System.Windows.Forms.Label();
            this.labelStatusPowerOnLevel = new System.Windows.Forms.Label();
            this.textBoxScene0 = new System.Windows.Forms.TextBox();
            this.textBoxScene1 = new System.Windows.Forms.TextBox();
            this.textBoxScene2 = new System.Windows.Forms.TextBox();
            this.textBoxScene3 = new System.Windows.Forms.TextBox();
            this.textBoxScene4 = new System.Windows.Forms.TextBox();
            this.textBoxScene5 = new System.Windows.Forms.TextBox();
            this.textBoxScene6 = new System.Windows.Forms.TextBox();
            this.textBoxScene7 = new System.Windows.Forms.TextBox();
            this.textBoxScene8 = new System.Windows.Forms.TextBox();
            this.textBoxScene9 = new System.Windows.Forms.TextBox();
            this.textBoxScene10 = new System.Windows.Forms.TextBox();
            this.textBoxScene11 = new System.Windows.Forms.TextBox();
            this.textBoxScene12 = new System.Windows.Forms.TextBox();
            this.textBoxScene13 = new System.Windows.Forms.TextBox();
            this.textBoxScene14 = new System.Windows.Forms.TextBox();
            this.textBoxScene15 = new System.Windows.Forms.TextBox();
            this.buttonReadVariables = new System.Windows.Forms.Button();
            this.buttonColorTemperature2500K = new System.Windows.Forms.Button();
            this.buttonColorTemperature2700K = new System.Windows.Forms.Button();
            this.buttonColorTemperature3000K = new System.Windows.Forms.Button();
            this.buttonColorTemperature3500K = new System.Windows.Forms.Button();
            this.buttonColorTemperature4000K = new System.Windows.Forms.Button();
            this.buttonColorTemperature4200K = new System.Windows.Forms.Button();
            this.buttonColorTemperature4500K = new System.Windows.Forms.Button();
            this.buttonColorTemperature5000K = new System.Windows.Forms.Button();
            this.buttonColorTemperature5700K = new System.Windows.Forms.Button();
            this.buttonColorTemperature6000K = new System.Windows.Forms.Button();
            this.buttonColorTemperature6500K = new System.Windows.Forms.Button();
            this.buttonColorTemperature7000K = new System.Windows.Forms.Button();
            this.hScrollBarColorTemperature = new System.Windows.Forms.HScrollBar();
            this.textBoxColorTemperature = new System.Windows.Forms.TextBox();
            this.comboBoxColorPowerOnLevel = new System.Windows.Forms.ComboBox();
            this.comboBoxPowerOnCCT = new System.Windows.Forms.ComboBox();
            this.comboBoxColorSystemFailureLevel = new System.Windows.Forms.ComboBox();
            this.comboBoxSystemFailureCCT = new System.Windows.Forms.ComboBox();
            this.textBoxActualLevel = new System.Windows.Forms.TextBox();
            this.textBoxColorTypeRsp = new System.Windows.Forms.TextBox();
            this.textBoxColorTemperatureRsp = new System.Windows.Forms.TextBox();
            this.textBoxColorStatus = new System.Windows.Forms.TextBox();
            this.labelColorStatusBit0 = new System.Windows.Forms.Label();
            this.labelColorStatusBit1 = new System.Windows.Forms.Label();
            this.labelColorStatusBit2 = new System.Windows.Forms.Label();
            this.labelColorStatusBit3 = new System.Windows.Forms.Label();
            this.labelColorStatusBit4 = new System.Windows.Forms.Label();
            this.labelColorStatusBit5 = new System.Windows.Forms.Label();
            this.labelColorStatusBit6 = new System.Windows.Forms.Label();
            this.labelColorStatusBit7 = new System.Windows.Forms.Label();
            this.buttonColorTemperatureVariablesRead = new System.Windows.Forms.Button();
            this.buttonColorTemperatureVariablesSave = new System.Windows.Forms.Button();
            this.checkBoxGroup0 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup1 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup2 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup3 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup4 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup5 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup6 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup7 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup8 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup9 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup10 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup11 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup12 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup13 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup14 = new System.Windows.Forms.CheckBox();
            this.checkBoxGroup15 = new System.Windows.Forms.CheckBox();
            this.buttonGroupRead = new System.Windows.Forms.Button();
            this.buttonGroupSave = new System.Windows.Forms.Button();
            this.checkBoxScene0 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene1 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene2 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene3 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene4 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene5 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene6 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene7 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene8 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene9 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene10 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene11 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene12 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene13 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene14 = new System.Windows.Forms.CheckBox();
            this.checkBoxScene15 = new System.Windows.Forms.CheckBox();
            this.hScrollBarSceneLevel0 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel1 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel2 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel3 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel4 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel5 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel6 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel7 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel8 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel9 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel10 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel11 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel12 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel13 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel14 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSceneLevel15 = new System.Windows.Forms.HScrollBar();
            this.textBoxSetScene0 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene1 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene2 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene3 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene4 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene5 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene6 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene7 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene8 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene9 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene10 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene11 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene12 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene13 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene14 = new System.Windows.Forms.TextBox();
            this.textBoxSetScene15 = new System.Windows.Forms.TextBox();
            this.buttonSceneRead = new System.Windows.Forms.Button();
            this.buttonSceneSave = new System.Windows.Forms.Button();
            this.checkBoxColorScene0 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene1 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene2 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene3 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene4 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene5 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene6 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene7 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene8 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene9 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene10 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene11 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene12 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene13 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene14 = new System.Windows.Forms.CheckBox();
            this.checkBoxColorScene15 = new System.Windows.Forms.CheckBox();
            this.hScrollBarSetColorSceneLevel0 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel1 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel2 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel3 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel4 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel5 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel6 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel7 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel8 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel9 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel10 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel11 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel12 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel13 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel14 = new System.Windows.Forms.HScrollBar();
            this.hScrollBarSetColorSceneLevel15 = new System.Windows.Forms.HScrollBar();
            this.textBoxSetColorSceneLevel0 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel1 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel2 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel3 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel4 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel5 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel6 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel7 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel8 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel9 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel10 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel11 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel12 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel13 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel14 = new System.Windows.Forms.TextBox();
            this.textBoxSetColorSceneLevel15 = new System.Windows.Forms.TextBox();
            this.comboBoxSetColorSceneCCT0 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT1 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT2 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT3 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT4 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT5 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT6 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT7 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT8 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT9 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT10 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT11 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT12 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT13 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT14 = new System.Windows.Forms.ComboBox();
            this.comboBoxSetColorSceneCCT15 = new System.Windows.Forms.ComboBox();
            this.buttonColorTemperatureSceneRead = new System.Windows.Forms.Button();
            this.buttonColorTemperatureSceneSave = new System.Windows.Forms.Button();
            this.comboBoxPhyWarmestColorTemperature = new System.Windows.Forms.ComboBox();
            this.comboBoxWarmestColorTemperature = new System.Windows.Forms.ComboBox();
            this.comboBoxCoolestColorTemperature = new System.Windows.Forms.ComboBox();
            this.comboBoxPhyCoolestColorTemperature = new System.Windows.Forms.ComboBox();
            this.buttonPhyWarmestColorTemperatureSave = new System.Windows.Forms.Button();
            this.buttonWarmestColorTemperatureSave = new System.Windows.Forms.Button();
            this.buttonCoolestColorTemperatureSave = new System.Windows.Forms.Button();
            this.buttonPhyCoolestColorTemperatureSave = new System.Windows.Forms.Button();
            this.buttonColorTemperatureRangeRead = new System.Windows.Forms.Button();
            this.buttonColorTemperatureRangeSaveAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // serialPortDali: 9600 baud 8N1 (the defaults) is the gateway's fixed line setting.
            // 
            this.serialPortDali.ReadTimeout = 300;
            // 
            // Device tree and addressing
            // 
            this.treeViewDali.HideSelection = false;
            this.treeViewDali.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { TreeNodeDevices, TreeNodeGroups });
            Place(this, this.treeViewDali, "treeViewDali", "", 8, 8, 220, 430);
            Place(this, this.buttonSearchDevices, "buttonSearchDevices", "Search devices", 8, 446, 220);
            Place(this, this.buttonReassigningAddress, "buttonReassigningAddress", "Reassign addresses", 8, 476, 220);
            Place(this, this.buttonExtendedAddressing, "buttonExtendedAddressing", "Extended addressing", 8, 506, 220);
            Place(this, this.buttonDeleteAddress, "buttonDeleteAddress", "Delete address", 8, 536, 220);
            Field(this, "Address", this.comboBoxAddress, "comboBoxAddress", 8, 568, 50, 50);
            Place(this, this.buttonChangAddress, "buttonChangAddress", "Change address", 118, 568, 110);
            Place(this, this.checkBoxLinear, "checkBoxLinear", "Linear", 8, 600, 220);
            this.treeViewDali.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewDali_AfterSelect);
            this.buttonSearchDevices.Click += new System.EventHandler(this.buttonSearchDevices_Click);
            this.buttonReassigningAddress.Click += new System.EventHandler(this.buttonReassigningAddress_Click);
            this.buttonExtendedAddressing.Click += new System.EventHandler(this.buttonExtendedAddressing_Click);
            this.buttonDeleteAddress.Click += new System.EventHandler(this.buttonDeleteAddress_Click);
            this.buttonChangAddress.Click += new System.EventHandler(this.buttonChangAddress_Click);
            // 
            // tabControlDali
            // 
            Place(this, this.tabControlDali, "tabControlDali", "", 236, 8, 756, 640);
            this.tabControlDali.TabPages.AddRange(new System.Windows.Forms.TabPage[]
            {
                this.tabPageControl, this.tabPageVariables, this.tabPageColour, this.tabPageGroups,
                this.tabPageScenes, this.tabPageColourScenes, this.tabPageColourLimits
            });
            this.tabPageControl.Name = "tabPageControl";
            this.tabPageControl.Text = "Control";
            this.tabPageVariables.Name = "tabPageVariables";
            this.tabPageVariables.Text = "Variables";
            this.tabPageColour.Name = "tabPageColour";
            this.tabPageColour.Text = "Colour";
            this.tabPageGroups.Name = "tabPageGroups";
            this.tabPageGroups.Text = "Groups";
            this.tabPageScenes.Name = "tabPageScenes";
            this.tabPageScenes.Text = "Scenes";
            this.tabPageColourScenes.Name = "tabPageColourScenes";
            this.tabPageColourScenes.Text = "Colour scenes";
            this.tabPageColourLimits.Name = "tabPageColourLimits";
            this.tabPageColourLimits.Text = "Colour limits";
            // 
            // tabPageControl: vScrollBarArc is inverted (Value = 254 - level, so level 0 is at the
            // bottom); LargeChange 1 lets both level bars reach 254.
            // 
            this.vScrollBarArc.Maximum = 254;
            this.vScrollBarArc.LargeChange = 1;
            this.vScrollBarArc.Value = 254;
            this.hScrollBarLevel1.Maximum = 254;
            this.hScrollBarLevel1.LargeChange = 1;
            Caption(this.tabPageControl, "Arc level", 10, 6, 100);
            Place(this.tabPageControl, this.vScrollBarArc, "vScrollBarArc", "", 40, 34, 24, 340);
            Place(this.tabPageControl, this.textBoxLevel, "textBoxLevel", "", 10, 382, 96);
            Place(this.tabPageControl, this.buttonOff, "buttonOff", "Off", 120, 10, 120);
            Place(this.tabPageControl, this.buttonReset, "buttonReset", "Reset", 250, 10, 120);
            Place(this.tabPageControl, this.buttonUp, "buttonUp", "Up", 120, 42, 120);
            Place(this.tabPageControl, this.buttonDown, "buttonDown", "Down", 250, 42, 120);
            Place(this.tabPageControl, this.buttonMin, "buttonMin", "Min", 120, 74, 120);
            Place(this.tabPageControl, this.buttonMax, "buttonMax", "Max", 250, 74, 120);
            Place(this.tabPageControl, this.buttonContiuousUp, "buttonContiuousUp", "Continuous up", 120, 106, 120);
            Place(this.tabPageControl, this.buttonContiuousDown, "buttonContiuousDown", "Continuous down", 250, 106, 120);
            Place(this.tabPageControl, this.buttonGoToLastActiveLevel, "buttonGoToLastActiveLevel", "Last active level", 120, 138, 120);
            Place(this.tabPageControl, this.buttonIdentifyDevice, "buttonIdentifyDevice", "Identify", 250, 138, 120);
            Caption(this.tabPageControl, "Level presets", 400, 6, 200);
            Place(this.tabPageControl, this.buttonLevel_0, "buttonLevel_0", "0%", 400, 34, 80);
            Place(this.tabPageControl, this.buttonLevel_5, "buttonLevel_5", "5%", 484, 34, 80);
            Place(this.tabPageControl, this.buttonLevel_25, "buttonLevel_25", "25%", 568, 34, 80);
            Place(this.tabPageControl, this.buttonLevel_50, "buttonLevel_50", "50%", 652, 34, 80);
            Place(this.tabPageControl, this.buttonLevel_80, "buttonLevel_80", "80%", 400, 66, 80);
            Place(this.tabPageControl, this.buttonLevel_100, "buttonLevel_100", "100%", 484, 66, 80);
            Place(this.tabPageControl, this.buttonLevelMask, "buttonLevelMask", "Mask", 568, 66, 80);
            Caption(this.tabPageControl, "Level", 120, 184, 50);
            Place(this.tabPageControl, this.hScrollBarLevel1, "hScrollBarLevel1", "", 175, 186, 440, 20);
            Place(this.tabPageControl, this.textBoxLevel1, "textBoxLevel1", "", 625, 184, 100);
            Caption(this.tabPageControl, "Go to scene", 120, 220, 200);
            this.vScrollBarArc.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarArc_Scroll);
            this.buttonOff.Click += new System.EventHandler(this.buttonOff_Click);
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            this.buttonMin.Click += new System.EventHandler(this.buttonMin_Click);
            this.buttonMax.Click += new System.EventHandler(this.buttonMax_Click);
            this.buttonContiuousUp.Click += new System.EventHandler(this.buttonContiuousUp_Click);
            this.buttonContiuousDown.Click += new System.EventHandler(this.buttonContiuousDown_Click);
            this.buttonGoToLastActiveLevel.Click += new System.EventHandler(this.buttonGoToLastActiveLevel_Click);
            this.buttonIdentifyDevice.Click += new System.EventHandler(this.buttonIdentifyDevice_Click);
            this.buttonLevel_0.Click += new System.EventHandler(this.buttonLevel_0_Click);
            this.buttonLevel_5.Click += new System.EventHandler(this.buttonLevel_5_Click);
            this.buttonLevel_25.Click += new System.EventHandler(this.buttonLevel_25_Click);
            this.buttonLevel_50.Click += new System.EventHandler(this.buttonLevel_50_Click);
            this.buttonLevel_80.Click += new System.EventHandler(this.buttonLevel_80_Click);
            this.buttonLevel_100.Click += new System.EventHandler(this.buttonLevel_100_Click);
            this.buttonLevelMask.Click += new System.EventHandler(this.buttonLevelMask_Click);
            this.hScrollBarLevel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarLevel1_Scroll);
            System.Windows.Forms.Button[] sceneButtons =
            {
                this.buttonScene0, this.buttonScene1, this.buttonScene2, this.buttonScene3, this.buttonScene4, this.buttonScene5, this.buttonScene6,
                this.buttonScene7, this.buttonScene8, this.buttonScene9, this.buttonScene10, this.buttonScene11, this.buttonScene12,
                this.buttonScene13, this.buttonScene14, this.buttonScene15
            };
            System.EventHandler[] sceneButtonClicks =
            {
                this.buttonScen0_Click, this.buttonScene1_Click, this.buttonScene2_Click, this.buttonScene3_Click,
                this.buttonScene4_Click, this.buttonScene5_Click, this.buttonScene6_Click, this.buttonScene7_Click,
                this.buttonScene8_Click, this.buttonScene9_Click, this.buttonScene10_Click, this.buttonScene11_Click,
                this.buttonScene12_Click, this.buttonScene13_Click, this.buttonScene14_Click, this.buttonScene15_Click
            };
            for (int i = 0; i < 16; i++)
            {
                Place(this.tabPageControl, sceneButtons[i], "buttonScene" + i, "Scene " + i, 120 + i % 4 * 100, 244 + i / 4 * 32, 92);
                sceneButtons[i].Click += sceneButtonClicks[i];
            }
            // 
            // tabPageVariables: what clearVariables and buttonReadVariables_Click fill. The fade
            // combos are indexed by the 4-bit fade rate and fade time, so they hold 16 items each.
            // 
            this.comboBoxFadeRate.Items.AddRange(new object[]
            {
                "Not used", "357.8 steps/s", "253.0 steps/s", "178.9 steps/s", "126.5 steps/s", "89.4 steps/s",
                "63.3 steps/s", "44.7 steps/s", "31.6 steps/s", "22.4 steps/s", "15.8 steps/s", "11.2 steps/s",
                "7.9 steps/s", "5.6 steps/s", "4.0 steps/s", "2.8 steps/s"
            });
            this.comboBoxFadeTime.Items.AddRange(new object[]
            {
                "No fade", "0.7 s", "1.0 s", "1.4 s", "2.0 s", "2.8 s", "4.0 s", "5.7 s",
                "8.0 s", "11.3 s", "16.0 s", "22.6 s", "32.0 s", "45.3 s", "64.0 s", "90.5 s"
            });
            Field(this.tabPageVariables, "Actual level", this.textBoxActualDimLevel, "textBoxActualDimLevel", 10, 10, 135, 100);
            Field(this.tabPageVariables, "Power-on level", this.comboBoxPowerOnLevel, "comboBoxPowerOnLevel", 10, 38, 135, 100);
            Field(this.tabPageVariables, "System failure level", this.comboBoxSystemFailureLevel, "comboBoxSystemFailureLevel", 10, 66, 135, 100);
            Field(this.tabPageVariables, "Min level", this.comboBoxMinLevel, "comboBoxMinLevel", 10, 94, 135, 100);
            Field(this.tabPageVariables, "Max level", this.comboBoxMaxLevel, "comboBoxMaxLevel", 10, 122, 135, 100);
            Field(this.tabPageVariables, "Physical min level", this.textBoxPhysicalMinLevel, "textBoxPhysicalMinLevel", 10, 150, 135, 100);
            Field(this.tabPageVariables, "Fade rate", this.comboBoxFadeRate, "comboBoxFadeRate", 10, 178, 135, 100);
            Field(this.tabPageVariables, "Fade time", this.comboBoxFadeTime, "comboBoxFadeTime", 10, 206, 135, 100);
            Field(this.tabPageVariables, "Fast fade time", this.comboBoxFastFadeTime, "comboBoxFastFadeTime", 10, 234, 135, 100);
            Field(this.tabPageVariables, "Min fast fade time", this.textBoxMinFastFadeTime, "textBoxMinFastFadeTime", 10, 262, 135, 100);
            Field(this.tabPageVariables, "Dimming curve", this.comboBoxDimmingCurve, "comboBoxDimmingCurve", 10, 290, 135, 100);
            Field(this.tabPageVariables, "Features", this.textBoxFeatures, "textBoxFeatures", 10, 318, 135, 100);
            Field(this.tabPageVariables, "Ext. fade time base", this.comboBoxExtendedFadeTimeBase, "comboBoxExtendedFadeTimeBase", 265, 10, 150, 100);
            Field(this.tabPageVariables, "Ext. fade time multiplier", this.comboBoxExtendedFadeTimeMulti, "comboBoxExtendedFadeTimeMulti", 265, 38, 150, 100);
            Field(this.tabPageVariables, "DTR", this.textBoxDTR, "textBoxDTR", 265, 66, 150, 100);
            Field(this.tabPageVariables, "Random address H", this.textBoxRandomAddressH, "textBoxRandomAddressH", 265, 94, 150, 100);
            Field(this.tabPageVariables, "Random address M", this.textBoxRandomAddressM, "textBoxRandomAddressM", 265, 122, 150, 100);
            Field(this.tabPageVariables, "Random address L", this.textBoxRandomAddressL, "textBoxRandomAddressL", 265, 150, 150, 100);
            Field(this.tabPageVariables, "Groups 0-7", this.textBoxGroup0_7, "textBoxGroup0_7", 265, 178, 150, 100);
            Field(this.tabPageVariables, "Groups 8-15", this.textBoxGroup8_15, "textBoxGroup8_15", 265, 206, 150, 100);
            Field(this.tabPageVariables, "Version number", this.textBoxVersionNumber, "textBoxVersionNumber", 265, 234, 150, 100);
            Field(this.tabPageVariables, "Device type", this.textBoxDeviceType, "textBoxDeviceType", 265, 262, 150, 100);
            Field(this.tabPageVariables, "Light source type", this.textBoxLightSourceType, "textBoxLightSourceType", 265, 290, 150, 100);
            Field(this.tabPageVariables, "Operating mode", this.textBoxOperatingMode2, "textBoxOperatingMode2", 265, 318, 150, 100);
            Field(this.tabPageVariables, "Manufacturer mode", this.textBoxManufacturerSpecificMode, "textBoxManufacturerSpecificMode", 265, 346, 150, 100);
            Field(this.tabPageVariables, "Status", this.textBoxStatus, "textBoxStatus", 265, 374, 150, 100);
            Field(this.tabPageVariables, "Ready", this.labelStatusReady, "labelStatusReady", 10, 416, 110, 120);
            Field(this.tabPageVariables, "Lamp failure", this.labelStatusLampFailure, "labelStatusLampFailure", 10, 444, 110, 120);
            Field(this.tabPageVariables, "Lamp on", this.labelStatusLampOn, "labelStatusLampOn", 10, 472, 110, 120);
            Field(this.tabPageVariables, "Limit violation", this.labelStatusLimitViolation, "labelStatusLimitViolation", 10, 500, 110, 120);
            Field(this.tabPageVariables, "Fade active", this.labelStatusFadeActive, "labelStatusFadeActive", 265, 416, 110, 120);
            Field(this.tabPageVariables, "Reset state", this.labelStatusResetState, "labelStatusResetState", 265, 444, 110, 120);
            Field(this.tabPageVariables, "Address missing", this.labelStatusAddressMissing, "labelStatusAddressMissing", 265, 472, 110, 120);
            Field(this.tabPageVariables, "Power failure", this.labelStatusPowerOnLevel, "labelStatusPowerOnLevel", 265, 500, 110, 120);
            Place(this.tabPageVariables, this.buttonReadVariables, "buttonReadVariables", "Read", 10, 540, 120);
            this.buttonReadVariables.Click += new System.EventHandler(this.buttonReadVariables_Click);
            System.Windows.Forms.TextBox[] sceneLevelTexts =
            {
                this.textBoxScene0, this.textBoxScene1, this.textBoxScene2, this.textBoxScene3, this.textBoxScene4, this.textBoxScene5,
                this.textBoxScene6, this.textBoxScene7, this.textBoxScene8, this.textBoxScene9, this.textBoxScene10, this.textBoxScene11,
                this.textBoxScene12, this.textBoxScene13, this.textBoxScene14, this.textBoxScene15
            };
            for (int i = 0; i < 16; i++)
            {
                Field(this.tabPageVariables, "Scene " + i, sceneLevelTexts[i], "textBoxScene" + i, 545, 10 + i * 28, 60, 80);
            }
            // 
            // tabPageColour: hScrollBarColorTemperature is in mirek, reversed (value = 542 - mirek),
            // so 7000 K (142) is at the right.
            // 
            this.hScrollBarColorTemperature.Maximum = 400;
            this.hScrollBarColorTemperature.Minimum = 142;
            this.hScrollBarColorTemperature.LargeChange = 1;
            Place(this.tabPageColour, this.buttonColorTemperature2500K, "buttonColorTemperature2500K", "2500K", 10, 10, 84);
            Place(this.tabPageColour, this.buttonColorTemperature2700K, "buttonColorTemperature2700K", "2700K", 100, 10, 84);
            Place(this.tabPageColour, this.buttonColorTemperature3000K, "buttonColorTemperature3000K", "3000K", 190, 10, 84);
            Place(this.tabPageColour, this.buttonColorTemperature3500K, "buttonColorTemperature3500K", "3500K", 280, 10, 84);
            Place(this.tabPageColour, this.buttonColorTemperature4000K, "buttonColorTemperature4000K", "4000K", 370, 10, 84);
            Place(this.tabPageColour, this.buttonColorTemperature4200K, "buttonColorTemperature4200K", "4200K", 460, 10, 84);
            Place(this.tabPageColour, this.buttonColorTemperature4500K, "buttonColorTemperature4500K", "4500K", 10, 42, 84);
            Place(this.tabPageColour, this.buttonColorTemperature5000K, "buttonColorTemperature5000K", "5000K", 100, 42, 84);
            Place(this.tabPageColour, this.buttonColorTemperature5700K, "buttonColorTemperature5700K", "5700K", 190, 42, 84);
            Place(this.tabPageColour, this.buttonColorTemperature6000K, "buttonColorTemperature6000K", "6000K", 280, 42, 84);
            Place(this.tabPageColour, this.buttonColorTemperature6500K, "buttonColorTemperature6500K", "6500K", 370, 42, 84);
            Place(this.tabPageColour, this.buttonColorTemperature7000K, "buttonColorTemperature7000K", "7000K", 460, 42, 84);
            Caption(this.tabPageColour, "Colour temperature", 10, 84, 130);
            Place(this.tabPageColour, this.hScrollBarColorTemperature, "hScrollBarColorTemperature", "", 145, 86, 440, 20);
            Place(this.tabPageColour, this.textBoxColorTemperature, "textBoxColorTemperature", "", 595, 84, 80);
            Field(this.tabPageColour, "Power-on level", this.comboBoxColorPowerOnLevel, "comboBoxColorPowerOnLevel", 10, 130, 200, 120);
            Field(this.tabPageColour, "Power-on colour temp. (K)", this.comboBoxPowerOnCCT, "comboBoxPowerOnCCT", 10, 158, 200, 120);
            Field(this.tabPageColour, "System failure level", this.comboBoxColorSystemFailureLevel, "comboBoxColorSystemFailureLevel", 10, 186, 200, 120);
            Field(this.tabPageColour, "System failure colour temp. (K)", this.comboBoxSystemFailureCCT, "comboBoxSystemFailureCCT", 10, 214, 200, 120);
            Field(this.tabPageColour, "Actual level", this.textBoxActualLevel, "textBoxActualLevel", 10, 242, 200, 120);
            Field(this.tabPageColour, "Colour type", this.textBoxColorTypeRsp, "textBoxColorTypeRsp", 10, 270, 200, 120);
            Field(this.tabPageColour, "Colour temperature (K)", this.textBoxColorTemperatureRsp, "textBoxColorTemperatureRsp", 10, 298, 200, 120);
            Field(this.tabPageColour, "Colour status", this.textBoxColorStatus, "textBoxColorStatus", 10, 326, 200, 120);
            Field(this.tabPageColour, "xy out of range", this.labelColorStatusBit0, "labelColorStatusBit0", 370, 130, 180, 60);
            Field(this.tabPageColour, "Tc out of range", this.labelColorStatusBit1, "labelColorStatusBit1", 370, 158, 180, 60);
            Field(this.tabPageColour, "Auto calibration running", this.labelColorStatusBit2, "labelColorStatusBit2", 370, 186, 180, 60);
            Field(this.tabPageColour, "Auto calibration success", this.labelColorStatusBit3, "labelColorStatusBit3", 370, 214, 180, 60);
            Field(this.tabPageColour, "xy active", this.labelColorStatusBit4, "labelColorStatusBit4", 370, 242, 180, 60);
            Field(this.tabPageColour, "Tc active", this.labelColorStatusBit5, "labelColorStatusBit5", 370, 270, 180, 60);
            Field(this.tabPageColour, "Primary N active", this.labelColorStatusBit6, "labelColorStatusBit6", 370, 298, 180, 60);
            Field(this.tabPageColour, "RGBWAF active", this.labelColorStatusBit7, "labelColorStatusBit7", 370, 326, 180, 60);
            Place(this.tabPageColour, this.buttonColorTemperatureVariablesRead, "buttonColorTemperatureVariablesRead", "Read", 10, 370, 120);
            Place(this.tabPageColour, this.buttonColorTemperatureVariablesSave, "buttonColorTemperatureVariablesSave", "Save", 140, 370, 120);
            this.buttonColorTemperature2500K.Click += new System.EventHandler(this.buttonColorTemperature2500K_Click);
            this.buttonColorTemperature2700K.Click += new System.EventHandler(this.buttonColorTemperature2700K_Click);
            this.buttonColorTemperature3000K.Click += new System.EventHandler(this.buttonColorTemperature3000K_Click);
            this.buttonColorTemperature3500K.Click += new System.EventHandler(this.buttonColorTemperature3500K_Click);
            this.buttonColorTemperature4000K.Click += new System.EventHandler(this.buttonColorTemperature4000K_Click);
            this.buttonColorTemperature4200K.Click += new System.EventHandler(this.buttonColorTemperature4200K_Click);
            this.buttonColorTemperature4500K.Click += new System.EventHandler(this.buttonColorTemperature4500K_Click);
            this.buttonColorTemperature5000K.Click += new System.EventHandler(this.buttonColorTemperature5000K_Click);
            this.buttonColorTemperature5700K.Click += new System.EventHandler(this.buttonColorTemperature5700K_Click);
            this.buttonColorTemperature6000K.Click += new System.EventHandler(this.buttonColorTemperature6000K_Click);
            this.buttonColorTemperature6500K.Click += new System.EventHandler(this.buttonColorTemperature6500K_Click);
            this.buttonColorTemperature7000K.Click += new System.EventHandler(this.buttonColorTemperature7000K_Click);
            this.hScrollBarColorTemperature.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarColorTemperature_Scroll);
            this.buttonColorTemperatureVariablesRead.Click += new System.EventHandler(this.buttonColorTemperatureVariablesRead_Click);
            this.buttonColorTemperatureVariablesSave.Click += new System.EventHandler(this.buttonColorTemperatureVariablesSave_Click);
            // 
            // tabPageGroups
            // 
            System.Windows.Forms.CheckBox[] groupChecks =
            {
                this.checkBoxGroup0, this.checkBoxGroup1, this.checkBoxGroup2, this.checkBoxGroup3, this.checkBoxGroup4, this.checkBoxGroup5,
                this.checkBoxGroup6, this.checkBoxGroup7, this.checkBoxGroup8, this.checkBoxGroup9, this.checkBoxGroup10, this.checkBoxGroup11,
                this.checkBoxGroup12, this.checkBoxGroup13, this.checkBoxGroup14, this.checkBoxGroup15
            };
            for (int i = 0; i < 16; i++)
            {
                Place(this.tabPageGroups, groupChecks[i], "checkBoxGroup" + i, "Group " + i, 10 + i % 4 * 110, 10 + i / 4 * 30, 100);
            }
            Place(this.tabPageGroups, this.buttonGroupRead, "buttonGroupRead", "Read", 10, 140, 120);
            Place(this.tabPageGroups, this.buttonGroupSave, "buttonGroupSave", "Save", 140, 140, 120);
            this.buttonGroupRead.Click += new System.EventHandler(this.buttonGroupRead_Click);
            this.buttonGroupSave.Click += new System.EventHandler(this.buttonGroupSave_Click);
            // 
            // tabPageScenes: rows start unticked with their level bars disabled.
            // 
            System.Windows.Forms.CheckBox[] sceneChecks =
            {
                this.checkBoxScene0, this.checkBoxScene1, this.checkBoxScene2, this.checkBoxScene3, this.checkBoxScene4, this.checkBoxScene5,
                this.checkBoxScene6, this.checkBoxScene7, this.checkBoxScene8, this.checkBoxScene9, this.checkBoxScene10, this.checkBoxScene11,
                this.checkBoxScene12, this.checkBoxScene13, this.checkBoxScene14, this.checkBoxScene15
            };
            System.Windows.Forms.HScrollBar[] sceneBars =
            {
                this.hScrollBarSceneLevel0, this.hScrollBarSceneLevel1, this.hScrollBarSceneLevel2, this.hScrollBarSceneLevel3,
                this.hScrollBarSceneLevel4, this.hScrollBarSceneLevel5, this.hScrollBarSceneLevel6, this.hScrollBarSceneLevel7,
                this.hScrollBarSceneLevel8, this.hScrollBarSceneLevel9, this.hScrollBarSceneLevel10, this.hScrollBarSceneLevel11,
                this.hScrollBarSceneLevel12, this.hScrollBarSceneLevel13, this.hScrollBarSceneLevel14, this.hScrollBarSceneLevel15
            };
            System.Windows.Forms.TextBox[] sceneTexts =
            {
                this.textBoxSetScene0, this.textBoxSetScene1, this.textBoxSetScene2, this.textBoxSetScene3, this.textBoxSetScene4,
                this.textBoxSetScene5, this.textBoxSetScene6, this.textBoxSetScene7, this.textBoxSetScene8, this.textBoxSetScene9,
                this.textBoxSetScene10, this.textBoxSetScene11, this.textBoxSetScene12, this.textBoxSetScene13, this.textBoxSetScene14,
                this.textBoxSetScene15
            };
            System.EventHandler[] sceneCheckedChanged =
            {
                this.checkBoxScene0_CheckedChanged, this.checkBoxScene1_CheckedChanged, this.checkBoxScene2_CheckedChanged,
                this.checkBoxScene3_CheckedChanged, this.checkBoxScene4_CheckedChanged, this.checkBoxScene5_CheckedChanged,
                this.checkBoxScene6_CheckedChanged, this.checkBoxScene7_CheckedChanged, this.checkBoxScene8_CheckedChanged,
                this.checkBoxScene9_CheckedChanged, this.checkBoxScene10_CheckedChanged, this.checkBoxScene11_CheckedChanged,
                this.checkBoxScene12_CheckedChanged, this.checkBoxScene13_CheckedChanged, this.checkBoxScene14_CheckedChanged,
                this.checkBoxScene15_CheckedChanged
            };
            System.Windows.Forms.ScrollEventHandler[] sceneScrolls =
            {
                this.hScrollBarSceneLevel0_Scroll, this.hScrollBarSceneLevel1_Scroll, this.hScrollBarSceneLevel2_Scroll,
                this.hScrollBarSceneLevel3_Scroll, this.hScrollBarSceneLevel4_Scroll, this.hScrollBarSceneLevel5_Scroll,
                this.hScrollBarSceneLevel6_Scroll, this.hScrollBarSceneLevel7_Scroll, this.hScrollBarSceneLevel8_Scroll,
                this.hScrollBarSceneLevel9_Scroll, this.hScrollBarSceneLevel10_Scroll, this.hScrollBarSceneLevel11_Scroll,
                this.hScrollBarSceneLevel12_Scroll, this.hScrollBarSceneLevel13_Scroll, this.hScrollBarSceneLevel14_Scroll,
                this.hScrollBarSceneLevel15_Scroll
            };
            Caption(this.tabPageScenes, "Level", 100, 6, 100);
            for (int i = 0; i < 16; i++)
            {
                sceneBars[i].Maximum = 254;
                sceneBars[i].LargeChange = 1;
                sceneBars[i].Enabled = false;
                Place(this.tabPageScenes, sceneChecks[i], "checkBoxScene" + i, "Scene " + i, 10, 30 + i * 30, 80);
                Place(this.tabPageScenes, sceneBars[i], "hScrollBarSceneLevel" + i, "", 100, 32 + i * 30, 420, 20);
                Place(this.tabPageScenes, sceneTexts[i], "textBoxSetScene" + i, "", 530, 30 + i * 30, 110);
                sceneChecks[i].CheckedChanged += sceneCheckedChanged[i];
                sceneBars[i].Scroll += sceneScrolls[i];
            }
            Place(this.tabPageScenes, this.buttonSceneRead, "buttonSceneRead", "Read", 10, 520, 120);
            Place(this.tabPageScenes, this.buttonSceneSave, "buttonSceneSave", "Save", 140, 520, 120);
            this.buttonSceneRead.Click += new System.EventHandler(this.buttonSceneRead_Click);
            this.buttonSceneSave.Click += new System.EventHandler(this.buttonSceneSave_Click);
            // 
            // tabPageColourScenes: rows start unticked with their level bars and CCT combos disabled.
            // 
            System.Windows.Forms.CheckBox[] colourSceneChecks =
            {
                this.checkBoxColorScene0, this.checkBoxColorScene1, this.checkBoxColorScene2, this.checkBoxColorScene3, this.checkBoxColorScene4,
                this.checkBoxColorScene5, this.checkBoxColorScene6, this.checkBoxColorScene7, this.checkBoxColorScene8, this.checkBoxColorScene9,
                this.checkBoxColorScene10, this.checkBoxColorScene11, this.checkBoxColorScene12, this.checkBoxColorScene13, this.checkBoxColorScene14,
                this.checkBoxColorScene15
            };
            System.Windows.Forms.HScrollBar[] colourSceneBars =
            {
                this.hScrollBarSetColorSceneLevel0, this.hScrollBarSetColorSceneLevel1, this.hScrollBarSetColorSceneLevel2,
                this.hScrollBarSetColorSceneLevel3, this.hScrollBarSetColorSceneLevel4, this.hScrollBarSetColorSceneLevel5,
                this.hScrollBarSetColorSceneLevel6, this.hScrollBarSetColorSceneLevel7, this.hScrollBarSetColorSceneLevel8,
                this.hScrollBarSetColorSceneLevel9, this.hScrollBarSetColorSceneLevel10, this.hScrollBarSetColorSceneLevel11,
                this.hScrollBarSetColorSceneLevel12, this.hScrollBarSetColorSceneLevel13, this.hScrollBarSetColorSceneLevel14,
                this.hScrollBarSetColorSceneLevel15
            };
            System.Windows.Forms.TextBox[] colourSceneTexts =
            {
                this.textBoxSetColorSceneLevel0, this.textBoxSetColorSceneLevel1, this.textBoxSetColorSceneLevel2, this.textBoxSetColorSceneLevel3,
                this.textBoxSetColorSceneLevel4, this.textBoxSetColorSceneLevel5, this.textBoxSetColorSceneLevel6, this.textBoxSetColorSceneLevel7,
                this.textBoxSetColorSceneLevel8, this.textBoxSetColorSceneLevel9, this.textBoxSetColorSceneLevel10, this.textBoxSetColorSceneLevel11,
                this.textBoxSetColorSceneLevel12, this.textBoxSetColorSceneLevel13, this.textBoxSetColorSceneLevel14,
                this.textBoxSetColorSceneLevel15
            };
            System.Windows.Forms.ComboBox[] colourSceneCcts =
            {
                this.comboBoxSetColorSceneCCT0, this.comboBoxSetColorSceneCCT1, this.comboBoxSetColorSceneCCT2, this.comboBoxSetColorSceneCCT3,
                this.comboBoxSetColorSceneCCT4, this.comboBoxSetColorSceneCCT5, this.comboBoxSetColorSceneCCT6, this.comboBoxSetColorSceneCCT7,
                this.comboBoxSetColorSceneCCT8, this.comboBoxSetColorSceneCCT9, this.comboBoxSetColorSceneCCT10, this.comboBoxSetColorSceneCCT11,
                this.comboBoxSetColorSceneCCT12, this.comboBoxSetColorSceneCCT13, this.comboBoxSetColorSceneCCT14, this.comboBoxSetColorSceneCCT15
            };
            System.EventHandler[] colourSceneCheckedChanged =
            {
                this.checkBoxColorScene0_CheckedChanged, this.checkBoxColorScene1_CheckedChanged, this.checkBoxColorScene2_CheckedChanged,
                this.checkBoxColorScene3_CheckedChanged, this.checkBoxColorScene4_CheckedChanged, this.checkBoxColorScene5_CheckedChanged,
                this.checkBoxColorScene6_CheckedChanged, this.checkBoxColorScene7_CheckedChanged, this.checkBoxColorScene8_CheckedChanged,
                this.checkBoxColorScene9_CheckedChanged, this.checkBoxColorScene10_CheckedChanged, this.checkBoxColorScene11_CheckedChanged,
                this.checkBoxColorScene12_CheckedChanged, this.checkBoxColorScene13_CheckedChanged, this.checkBoxColorScene14_CheckedChanged,
                this.checkBoxColorScene15_CheckedChanged
            };
            System.Windows.Forms.ScrollEventHandler[] colourSceneScrolls =
            {
                this.hScrollBarSetColorSceneLevel0_Scroll, this.hScrollBarSetColorSceneLevel1_Scroll, this.hScrollBarSetColorSceneLevel2_Scroll,
                this.hScrollBarSetColorSceneLevel3_Scroll, this.hScrollBarSetColorSceneLevel4_Scroll, this.hScrollBarSetColorSceneLevel5_Scroll,
                this.hScrollBarSetColorSceneLevel6_Scroll, this.hScrollBarSetColorSceneLevel7_Scroll, this.hScrollBarSetColorSceneLevel8_Scroll,
                this.hScrollBarSetColorSceneLevel9_Scroll, this.hScrollBarSetColorSceneLevel10_Scroll, this.hScrollBarSetColorSceneLevel11_Scroll,
                this.hScrollBarSetColorSceneLevel12_Scroll, this.hScrollBarSetColorSceneLevel13_Scroll, this.hScrollBarSetColorSceneLevel14_Scroll,
                this.hScrollBarSetColorSceneLevel15_Scroll
            };
            Caption(this.tabPageColourScenes, "Level", 100, 6, 100);
            Caption(this.tabPageColourScenes, "Colour temp. (K)", 560, 6, 150);
            for (int i = 0; i < 16; i++)
            {
                colourSceneBars[i].Maximum = 254;
                colourSceneBars[i].LargeChange = 1;
                colourSceneBars[i].Enabled = false;
                colourSceneCcts[i].Enabled = false;
                Place(this.tabPageColourScenes, colourSceneChecks[i], "checkBoxColorScene" + i, "Scene " + i, 10, 30 + i * 30, 80);
                Place(this.tabPageColourScenes, colourSceneBars[i], "hScrollBarSetColorSceneLevel" + i, "", 100, 32 + i * 30, 330, 20);
                Place(this.tabPageColourScenes, colourSceneTexts[i], "textBoxSetColorSceneLevel" + i, "", 440, 30 + i * 30, 110);
                Place(this.tabPageColourScenes, colourSceneCcts[i], "comboBoxSetColorSceneCCT" + i, "", 560, 30 + i * 30, 90);
                colourSceneChecks[i].CheckedChanged += colourSceneCheckedChanged[i];
                colourSceneBars[i].Scroll += colourSceneScrolls[i];
            }
            Place(this.tabPageColourScenes, this.buttonColorTemperatureSceneRead, "buttonColorTemperatureSceneRead", "Read", 10, 520, 120);
            Place(this.tabPageColourScenes, this.buttonColorTemperatureSceneSave, "buttonColorTemperatureSceneSave", "Save", 140, 520, 120);
            this.buttonColorTemperatureSceneRead.Click += new System.EventHandler(this.buttonColorTemperatureSceneRead_Click);
            this.buttonColorTemperatureSceneSave.Click += new System.EventHandler(this.buttonColorTemperatureSceneSave_Click);
            // 
            // tabPageColourLimits
            // 
            Field(this.tabPageColourLimits, "Physical warmest (K)", this.comboBoxPhyWarmestColorTemperature, "comboBoxPhyWarmestColorTemperature", 10, 10, 150, 100);
            Field(this.tabPageColourLimits, "Warmest (K)", this.comboBoxWarmestColorTemperature, "comboBoxWarmestColorTemperature", 10, 42, 150, 100);
            Field(this.tabPageColourLimits, "Coolest (K)", this.comboBoxCoolestColorTemperature, "comboBoxCoolestColorTemperature", 10, 74, 150, 100);
            Field(this.tabPageColourLimits, "Physical coolest (K)", this.comboBoxPhyCoolestColorTemperature, "comboBoxPhyCoolestColorTemperature", 10, 106, 150, 100);
            Place(this.tabPageColourLimits, this.buttonPhyWarmestColorTemperatureSave, "buttonPhyWarmestColorTemperatureSave", "Save", 275, 10, 80);
            Place(this.tabPageColourLimits, this.buttonWarmestColorTemperatureSave, "buttonWarmestColorTemperatureSave", "Save", 275, 42, 80);
            Place(this.tabPageColourLimits, this.buttonCoolestColorTemperatureSave, "buttonCoolestColorTemperatureSave", "Save", 275, 74, 80);
            Place(this.tabPageColourLimits, this.buttonPhyCoolestColorTemperatureSave, "buttonPhyCoolestColorTemperatureSave", "Save", 275, 106, 80);
            Place(this.tabPageColourLimits, this.buttonColorTemperatureRangeRead, "buttonColorTemperatureRangeRead", "Read", 10, 150, 120);
            Place(this.tabPageColourLimits, this.buttonColorTemperatureRangeSaveAll, "buttonColorTemperatureRangeSaveAll", "Save all", 140, 150, 120);
            this.buttonPhyWarmestColorTemperatureSave.Click += new System.EventHandler(this.buttonPhyWarmestColorTemperatureSave_Click);
            this.buttonWarmestColorTemperatureSave.Click += new System.EventHandler(this.buttonWarmestColorTemperatureSave_Click);
            this.buttonCoolestColorTemperatureSave.Click += new System.EventHandler(this.buttonCoolestColorTemperatureSave_Click);
            this.buttonPhyCoolestColorTemperatureSave.Click += new System.EventHandler(this.buttonPhyCoolestColorTemperatureSave_Click);
            this.buttonColorTemperatureRangeRead.Click += new System.EventHandler(this.buttonColorTemperatureRangeRead_Click);
            this.buttonColorTemperatureRangeSaveAll.Click += new System.EventHandler(this.buttonColorTemperatureRangeSaveAll_Click);
            // 
            // statusStripDali
            // 
            this.statusStripDali.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabelAddressCount });
            this.statusStripDali.Name = "statusStripDali";
            this.toolStripStatusLabelAddressCount.Name = "toolStripStatusLabelAddressCount";
            this.toolStripStatusLabelAddressCount.Text = "Addresses: 0";
            // 
            // DaliForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.statusStripDali);
            this.Name = "DaliForm";
            this.Text = "DALI controller";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Names a control, sets its caption and bounds and adds it to parent.
        /// </summary>
        private static void Place(System.Windows.Forms.Control parent, System.Windows.Forms.Control control, string name, string text, int x, int y, int width, int height = 26)
        {
            control.Name = name;
            control.Text = text;
            control.Location = new System.Drawing.Point(x, y);
            control.Size = new System.Drawing.Size(width, height);
            parent.Controls.Add(control);
        }

        /// <summary>
        /// Adds an unnamed caption label whose text lines up with a field placed at y.
        /// </summary>
        private static void Caption(System.Windows.Forms.Control parent, string text, int x, int y, int width)
        {
            parent.Controls.Add(new System.Windows.Forms.Label { Text = text, Location = new System.Drawing.Point(x, y + 4), Size = new System.Drawing.Size(width, 18) });
        }

        /// <summary>
        /// Places a value control with its caption label to the left of it. A value label moves
        /// down by as much as the caption, so that their texts line up.
        /// </summary>
        private static void Field(System.Windows.Forms.Control parent, string caption, System.Windows.Forms.Control control, string name, int x, int y, int captionWidth, int width)
        {
            Caption(parent, caption, x, y, captionWidth);
            Place(parent, control, name, "", x + captionWidth + 5, control is System.Windows.Forms.Label ? y + 4 : y, width);
        }

        private System.IO.Ports.SerialPort serialPortDali;
        private System.Windows.Forms.TreeView treeViewDali;
        private System.Windows.Forms.Button buttonSearchDevices;
        private System.Windows.Forms.Button buttonReassigningAddress;
        private System.Windows.Forms.Button buttonExtendedAddressing;
        private System.Windows.Forms.Button buttonDeleteAddress;
        private System.Windows.Forms.ComboBox comboBoxAddress;
        private System.Windows.Forms.Button buttonChangAddress;
        private System.Windows.Forms.CheckBox checkBoxLinear;
        private System.Windows.Forms.TabControl tabControlDali;
        private System.Windows.Forms.TabPage tabPageControl;
        private System.Windows.Forms.TabPage tabPageVariables;
        private System.Windows.Forms.TabPage tabPageColour;
        private System.Windows.Forms.TabPage tabPageGroups;
        private System.Windows.Forms.TabPage tabPageScenes;
        private System.Windows.Forms.TabPage tabPageColourScenes;
        private System.Windows.Forms.TabPage tabPageColourLimits;
        private System.Windows.Forms.StatusStrip statusStripDali;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelAddressCount;
        private System.Windows.Forms.VScrollBar vScrollBarArc;
        private System.Windows.Forms.TextBox textBoxLevel;
        private System.Windows.Forms.Button buttonOff;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonMin;
        private System.Windows.Forms.Button buttonMax;
        private System.Windows.Forms.Button buttonContiuousUp;
        private System.Windows.Forms.Button buttonContiuousDown;
        private System.Windows.Forms.Button buttonGoToLastActiveLevel;
        private System.Windows.Forms.Button buttonIdentifyDevice;
        private System.Windows.Forms.Button buttonLevel_0;
        private System.Windows.Forms.Button buttonLevel_5;
        private System.Windows.Forms.Button buttonLevel_25;
        private System.Windows.Forms.Button buttonLevel_50;
        private System.Windows.Forms.Button buttonLevel_80;
        private System.Windows.Forms.Button buttonLevel_100;
        private System.Windows.Forms.Button buttonLevelMask;
        private System.Windows.Forms.HScrollBar hScrollBarLevel1;
        private System.Windows.Forms.TextBox textBoxLevel1;
        private System.Windows.Forms.Button buttonScene0;
        private System.Windows.Forms.Button buttonScene1;
        private System.Windows.Forms.Button buttonScene2;
        private System.Windows.Forms.Button buttonScene3;
        private System.Windows.Forms.Button buttonScene4;
        private System.Windows.Forms.Button buttonScene5;
        private System.Windows.Forms.Button buttonScene6;
        private System.Windows.Forms.Button buttonScene7;
        private System.Windows.Forms.Button buttonScene8;
        private System.Windows.Forms.Button buttonScene9;
        private System.Windows.Forms.Button buttonScene10;
        private System.Windows.Forms.Button buttonScene11;
        private System.Windows.Forms.Button buttonScene12;
        private System.Windows.Forms.Button buttonScene13;
        private System.Windows.Forms.Button buttonScene14;
        private System.Windows.Forms.Button buttonScene15;
        private System.Windows.Forms.TextBox textBoxActualDimLevel;
        private System.Windows.Forms.ComboBox comboBoxPowerOnLevel;
        private System.Windows.Forms.ComboBox comboBoxSystemFailureLevel;
        private System.Windows.Forms.ComboBox comboBoxMinLevel;
        private System.Windows.Forms.ComboBox comboBoxMaxLevel;
        private System.Windows.Forms.TextBox textBoxPhysicalMinLevel;
        private System.Windows.Forms.ComboBox comboBoxFadeRate;
        private System.Windows.Forms.ComboBox comboBoxFadeTime;
        private System.Windows.Forms.ComboBox comboBoxFastFadeTime;
        private System.Windows.Forms.TextBox textBoxMinFastFadeTime;
        private System.Windows.Forms.ComboBox comboBoxDimmingCurve;
        private System.Windows.Forms.TextBox textBoxFeatures;
        private System.Windows.Forms.ComboBox comboBoxExtendedFadeTimeBase;
        private System.Windows.Forms.ComboBox comboBoxExtendedFadeTimeMulti;
        private System.Windows.Forms.TextBox textBoxDTR;
        private System.Windows.Forms.TextBox textBoxRandomAddressH;
        private System.Windows.Forms.TextBox textBoxRandomAddressM;
        private System.Windows.Forms.TextBox textBoxRandomAddressL;
        private System.Windows.Forms.TextBox textBoxGroup0_7;
        private System.Windows.Forms.TextBox textBoxGroup8_15;
        private System.Windows.Forms.TextBox textBoxVersionNumber;
        private System.Windows.Forms.TextBox textBoxDeviceType;
        private System.Windows.Forms.TextBox textBoxLightSourceType;
        private System.Windows.Forms.TextBox textBoxOperatingMode2;
        private System.Windows.Forms.TextBox textBoxManufacturerSpecificMode;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Label labelStatusReady;
        private System.Windows.Forms.Label labelStatusLampFailure;
        private System.Windows.Forms.Label labelStatusLampOn;
        private System.Windows.Forms.Label labelStatusLimitViolation;
        private System.Windows.Forms.Label labelStatusFadeActive;
        private System.Windows.Forms.Label labelStatusResetState;
        private System.Windows.Forms.Label labelStatusAddressMissing;
        private System.Windows.Forms.Label labelStatusPowerOnLevel;
        private System.Windows.Forms.TextBox textBoxScene0;
        private System.Windows.Forms.TextBox textBoxScene1;
        private System.Windows.Forms.TextBox textBoxScene2;
        private System.Windows.Forms.TextBox textBoxScene3;
        private System.Windows.Forms.TextBox textBoxScene4;
        private System.Windows.Forms.TextBox textBoxScene5;
        private System.Windows.Forms.TextBox textBoxScene6;
        private System.Windows.Forms.TextBox textBoxScene7;
        private System.Windows.Forms.TextBox textBoxScene8;
        private System.Windows.Forms.TextBox textBoxScene9;
        private System.Windows.Forms.TextBox textBoxScene10;
        private System.Windows.Forms.TextBox textBoxScene11;
        private System.Windows.Forms.TextBox textBoxScene12;
        private System.Windows.Forms.TextBox textBoxScene13;
        private System.Windows.Forms.TextBox textBoxScene14;
        private System.Windows.Forms.TextBox textBoxScene15;
        private System.Windows.Forms.Button buttonReadVariables;
        private System.Windows.Forms.Button buttonColorTemperature2500K;
        private System.Windows.Forms.Button buttonColorTemperature2700K;
        private System.Windows.Forms.Button buttonColorTemperature3000K;
        private System.Windows.Forms.Button buttonColorTemperature3500K;
        private System.Windows.Forms.Button buttonColorTemperature4000K;
        private System.Windows.Forms.Button buttonColorTemperature4200K;
        private System.Windows.Forms.Button buttonColorTemperature4500K;
        private System.Windows.Forms.Button buttonColorTemperature5000K;
        private System.Windows.Forms.Button buttonColorTemperature5700K;
        private System.Windows.Forms.Button buttonColorTemperature6000K;
        private System.Windows.Forms.Button buttonColorTemperature6500K;
        private System.Windows.Forms.Button buttonColorTemperature7000K;
        private System.Windows.Forms.HScrollBar hScrollBarColorTemperature;
        private System.Windows.Forms.TextBox textBoxColorTemperature;
        private System.Windows.Forms.ComboBox comboBoxColorPowerOnLevel;
        private System.Windows.Forms.ComboBox comboBoxPowerOnCCT;
        private System.Windows.Forms.ComboBox comboBoxColorSystemFailureLevel;
        private System.Windows.Forms.ComboBox comboBoxSystemFailureCCT;
        private System.Windows.Forms.TextBox textBoxActualLevel;
        private System.Windows.Forms.TextBox textBoxColorTypeRsp;
        private System.Windows.Forms.TextBox textBoxColorTemperatureRsp;
        private System.Windows.Forms.TextBox textBoxColorStatus;
        private System.Windows.Forms.Label labelColorStatusBit0;
        private System.Windows.Forms.Label labelColorStatusBit1;
        private System.Windows.Forms.Label labelColorStatusBit2;
        private System.Windows.Forms.Label labelColorStatusBit3;
        private System.Windows.Forms.Label labelColorStatusBit4;
        private System.Windows.Forms.Label labelColorStatusBit5;
        private System.Windows.Forms.Label labelColorStatusBit6;
        private System.Windows.Forms.Label labelColorStatusBit7;
        private System.Windows.Forms.Button buttonColorTemperatureVariablesRead;
        private System.Windows.Forms.Button buttonColorTemperatureVariablesSave;
        private System.Windows.Forms.CheckBox checkBoxGroup0;
        private System.Windows.Forms.CheckBox checkBoxGroup1;
        private System.Windows.Forms.CheckBox checkBoxGroup2;
        private System.Windows.Forms.CheckBox checkBoxGroup3;
        private System.Windows.Forms.CheckBox checkBoxGroup4;
        private System.Windows.Forms.CheckBox checkBoxGroup5;
        private System.Windows.Forms.CheckBox checkBoxGroup6;
        private System.Windows.Forms.CheckBox checkBoxGroup7;
        private System.Windows.Forms.CheckBox checkBoxGroup8;
        private System.Windows.Forms.CheckBox checkBoxGroup9;
        private System.Windows.Forms.CheckBox checkBoxGroup10;
        private System.Windows.Forms.CheckBox checkBoxGroup11;
        private System.Windows.Forms.CheckBox checkBoxGroup12;
        private System.Windows.Forms.CheckBox checkBoxGroup13;
        private System.Windows.Forms.CheckBox checkBoxGroup14;
        private System.Windows.Forms.CheckBox checkBoxGroup15;
        private System.Windows.Forms.Button buttonGroupRead;
        private System.Windows.Forms.Button buttonGroupSave;
        private System.Windows.Forms.CheckBox checkBoxScene0;
        private System.Windows.Forms.CheckBox checkBoxScene1;
        private System.Windows.Forms.CheckBox checkBoxScene2;
        private System.Windows.Forms.CheckBox checkBoxScene3;
        private System.Windows.Forms.CheckBox checkBoxScene4;
        private System.Windows.Forms.CheckBox checkBoxScene5;
        private System.Windows.Forms.CheckBox checkBoxScene6;
        private System.Windows.Forms.CheckBox checkBoxScene7;
        private System.Windows.Forms.CheckBox checkBoxScene8;
        private System.Windows.Forms.CheckBox checkBoxScene9;
        private System.Windows.Forms.CheckBox checkBoxScene10;
        private System.Windows.Forms.CheckBox checkBoxScene11;
        private System.Windows.Forms.CheckBox checkBoxScene12;
        private System.Windows.Forms.CheckBox checkBoxScene13;
        private System.Windows.Forms.CheckBox checkBoxScene14;
        private System.Windows.Forms.CheckBox checkBoxScene15;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel0;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel1;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel2;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel3;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel4;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel5;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel6;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel7;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel8;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel9;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel10;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel11;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel12;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel13;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel14;
        private System.Windows.Forms.HScrollBar hScrollBarSceneLevel15;
        private System.Windows.Forms.TextBox textBoxSetScene0;
        private System.Windows.Forms.TextBox textBoxSetScene1;
        private System.Windows.Forms.TextBox textBoxSetScene2;
        private System.Windows.Forms.TextBox textBoxSetScene3;
        private System.Windows.Forms.TextBox textBoxSetScene4;
        private System.Windows.Forms.TextBox textBoxSetScene5;
        private System.Windows.Forms.TextBox textBoxSetScene6;
        private System.Windows.Forms.TextBox textBoxSetScene7;
        private System.Windows.Forms.TextBox textBoxSetScene8;
        private System.Windows.Forms.TextBox textBoxSetScene9;
        private System.Windows.Forms.TextBox textBoxSetScene10;
        private System.Windows.Forms.TextBox textBoxSetScene11;
        private System.Windows.Forms.TextBox textBoxSetScene12;
        private System.Windows.Forms.TextBox textBoxSetScene13;
        private System.Windows.Forms.TextBox textBoxSetScene14;
        private System.Windows.Forms.TextBox textBoxSetScene15;
        private System.Windows.Forms.Button buttonSceneRead;
        private System.Windows.Forms.Button buttonSceneSave;
        private System.Windows.Forms.CheckBox checkBoxColorScene0;
        private System.Windows.Forms.CheckBox checkBoxColorScene1;
        private System.Windows.Forms.CheckBox checkBoxColorScene2;
        private System.Windows.Forms.CheckBox checkBoxColorScene3;
        private System.Windows.Forms.CheckBox checkBoxColorScene4;
        private System.Windows.Forms.CheckBox checkBoxColorScene5;
        private System.Windows.Forms.CheckBox checkBoxColorScene6;
        private System.Windows.Forms.CheckBox checkBoxColorScene7;
        private System.Windows.Forms.CheckBox checkBoxColorScene8;
        private System.Windows.Forms.CheckBox checkBoxColorScene9;
        private System.Windows.Forms.CheckBox checkBoxColorScene10;
        private System.Windows.Forms.CheckBox checkBoxColorScene11;
        private System.Windows.Forms.CheckBox checkBoxColorScene12;
        private System.Windows.Forms.CheckBox checkBoxColorScene13;
        private System.Windows.Forms.CheckBox checkBoxColorScene14;
        private System.Windows.Forms.CheckBox checkBoxColorScene15;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel0;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel1;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel2;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel3;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel4;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel5;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel6;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel7;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel8;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel9;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel10;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel11;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel12;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel13;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel14;
        private System.Windows.Forms.HScrollBar hScrollBarSetColorSceneLevel15;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel0;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel1;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel2;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel3;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel4;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel5;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel6;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel7;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel8;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel9;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel10;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel11;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel12;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel13;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel14;
        private System.Windows.Forms.TextBox textBoxSetColorSceneLevel15;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT0;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT1;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT2;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT3;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT4;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT5;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT6;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT7;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT8;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT9;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT10;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT11;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT12;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT13;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT14;
        private System.Windows.Forms.ComboBox comboBoxSetColorSceneCCT15;
        private System.Windows.Forms.Button buttonColorTemperatureSceneRead;
        private System.Windows.Forms.Button buttonColorTemperatureSceneSave;
        private System.Windows.Forms.ComboBox comboBoxPhyWarmestColorTemperature;
        private System.Windows.Forms.ComboBox comboBoxWarmestColorTemperature;
        private System.Windows.Forms.ComboBox comboBoxCoolestColorTemperature;
        private System.Windows.Forms.ComboBox comboBoxPhyCoolestColorTemperature;
        private System.Windows.Forms.Button buttonPhyWarmestColorTemperatureSave;
        private System.Windows.Forms.Button buttonWarmestColorTemperatureSave;
        private System.Windows.Forms.Button buttonCoolestColorTemperatureSave;
        private System.Windows.Forms.Button buttonPhyCoolestColorTemperatureSave;
        private System.Windows.Forms.Button buttonColorTemperatureRangeRead;
        private System.Windows.Forms.Button buttonColorTemperatureRangeSaveAll;
    }
}
