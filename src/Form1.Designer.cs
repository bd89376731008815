using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
	public partial class Form1 : Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.LEDImageList = new System.Windows.Forms.ImageList(this.components);
			this.PBImageList = new System.Windows.Forms.ImageList(this.components);
			this.PowerLedImageList = new System.Windows.Forms.ImageList(this.components);
			this.ToolBar = new System.Windows.Forms.ToolStrip();
			this.ToolBarOpenButton = new System.Windows.Forms.ToolStripButton();
			this.ToolBarSaveButton = new System.Windows.Forms.ToolStripButton();
			this.ToolBarToolsButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.writeEDIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ImportEDIDMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ExportEDIDMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FactoryDefaultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeviceName = new System.Windows.Forms.ToolStripTextBox();
			this.SerialNumber = new System.Windows.Forms.ToolStripTextBox();
			this.DevSelector = new System.Windows.Forms.ToolStripComboBox();
			this.ToolBarHelpButton = new System.Windows.Forms.ToolStripButton();
			this.ToolBarExitButton = new System.Windows.Forms.ToolStripButton();
			this.StatusStrip = new System.Windows.Forms.StatusStrip();
			this.LabelStatusStrip = new System.Windows.Forms.ToolStripStatusLabel();
			this.LabelUSBStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.LabelUSBError = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.CompanyLogo = new System.Windows.Forms.PictureBox();
			this.LabelTITLE = new System.Windows.Forms.Label();
			this.LabelVERSION = new System.Windows.Forms.Label();
			this.ControlGroup = new System.Windows.Forms.GroupBox();
			this.LabelVideoEDID = new System.Windows.Forms.Label();
			this.BypassPB = new System.Windows.Forms.RadioButton();
			this.LabelBypassPB = new System.Windows.Forms.Label();
			this.EmulatePB = new System.Windows.Forms.RadioButton();
			this.LabelEmulatePB = new System.Windows.Forms.Label();
			this.LearnEDIDPB = new System.Windows.Forms.RadioButton();
			this.LabelLearnEDIDPB = new System.Windows.Forms.Label();
			this.LabelAudioEDID = new System.Windows.Forms.Label();
			this.AudioBypassPB = new System.Windows.Forms.RadioButton();
			this.LabelAudioBypassPB = new System.Windows.Forms.Label();
			this.Chn2PB = new System.Windows.Forms.RadioButton();
			this.Label2ChnPB = new System.Windows.Forms.Label();
			this.MultiPB = new System.Windows.Forms.RadioButton();
			this.LabelMultiPB = new System.Windows.Forms.Label();
			this.LabelMuteAudio = new System.Windows.Forms.Label();
			this.HDMIMutePB = new System.Windows.Forms.RadioButton();
			this.LabelHDMIMuteButton = new System.Windows.Forms.Label();
			this.LRTOSMutePB = new System.Windows.Forms.RadioButton();
			this.LabelLRTOSMuteButton = new System.Windows.Forms.Label();
			this.LabelMisc = new System.Windows.Forms.Label();
			this.SrcHPDPB = new System.Windows.Forms.RadioButton();
			this.LabelSrcHPD = new System.Windows.Forms.Label();
			this.InputHDCPEnable = new System.Windows.Forms.RadioButton();
			this.LabelInputHDCPEnableButton = new System.Windows.Forms.Label();
			this.SinkHPDEnable = new System.Windows.Forms.RadioButton();
			this.LabelSinkHPDEnableButton = new System.Windows.Forms.Label();
			this.Encryption = new System.Windows.Forms.CheckBox();
			this.LabelEncryption = new System.Windows.Forms.Label();
			this.StatusBoxGroup = new System.Windows.Forms.GroupBox();
			this.LabelVideoInputStatus = new System.Windows.Forms.Label();
			this.NoVideoLED = new System.Windows.Forms.RadioButton();
			this.LabelNoVideo = new System.Windows.Forms.Label();
			this.HDCPVideoLED = new System.Windows.Forms.RadioButton();
			this.LabelHDCPVideo = new System.Windows.Forms.Label();
			this.NOHDCPVideoLED = new System.Windows.Forms.RadioButton();
			this.LabelNoHDCPVideo = new System.Windows.Forms.Label();
			this.LabelAudioInputStatus = new System.Windows.Forms.Label();
			this.NoAudioLED = new System.Windows.Forms.RadioButton();
			this.LabelNoAudio = new System.Windows.Forms.Label();
			this.CHN2LED = new System.Windows.Forms.RadioButton();
			this.Label2CHNLED = new System.Windows.Forms.Label();
			this.MultiLED = new System.Windows.Forms.RadioButton();
			this.LabelMultiLED = new System.Windows.Forms.Label();
			this.LabelVideoOutput = new System.Windows.Forms.Label();
			this.SinkHPDLED = new System.Windows.Forms.RadioButton();
			this.LabelSinkHPD = new System.Windows.Forms.Label();
			this.ADGroup = new System.Windows.Forms.GroupBox();
			this.LabelTemp = new System.Windows.Forms.Label();
			this.ADTemp = new System.Windows.Forms.Label();
			this.LabelNode0 = new System.Windows.Forms.Label();
			this.Node0 = new System.Windows.Forms.Label();
			this.LabelADVolts = new System.Windows.Forms.Label();
			this.ADVolts = new System.Windows.Forms.Label();
			this.LabelNode1 = new System.Windows.Forms.Label();
			this.Node1 = new System.Windows.Forms.Label();
			this.LabelSrc5V = new System.Windows.Forms.Label();
			this.Source5V = new System.Windows.Forms.Label();
			this.LabelRST = new System.Windows.Forms.Label();
			this.ResetSource = new System.Windows.Forms.Label();
			this.EdidGroup = new System.Windows.Forms.GroupBox();
			this.EDIDTabs = new System.Windows.Forms.TabControl();
			this.Tab1 = new System.Windows.Forms.TabPage();
			this.Tab2 = new System.Windows.Forms.TabPage();
			this.Tab3 = new System.Windows.Forms.TabPage();
			this.Tab4 = new System.Windows.Forms.TabPage();
			this.BinInfo = new System.Windows.Forms.DataGridView();
			this.LabelHeader = new System.Windows.Forms.Label();
			this.HeaderPF = new System.Windows.Forms.Label();
			this.LabelMFGName = new System.Windows.Forms.Label();
			this.MFGName = new System.Windows.Forms.Label();
			this.LabelModel = new System.Windows.Forms.Label();
			this.Model = new System.Windows.Forms.Label();
			this.LabelSN = new System.Windows.Forms.Label();
			this.SN = new System.Windows.Forms.Label();
			this.LabelMFGWeek = new System.Windows.Forms.Label();
			this.MFGWeek = new System.Windows.Forms.Label();
			this.LabelMFGYear = new System.Windows.Forms.Label();
			this.MFGYear = new System.Windows.Forms.Label();
			this.LabelEDIDVersion = new System.Windows.Forms.Label();
			this.EDIDVersion = new System.Windows.Forms.Label();
			this.LabelChecksum = new System.Windows.Forms.Label();
			this.Checksum = new System.Windows.Forms.Label();
			this.LabelEstTimingList = new System.Windows.Forms.Label();
			this.EstTimingList = new System.Windows.Forms.CheckedListBox();
			this.LabelInterface = new System.Windows.Forms.Label();
			this.Interface = new System.Windows.Forms.Label();
			this.AnalogList = new System.Windows.Forms.CheckedListBox();
			this.LabelSize = new System.Windows.Forms.Label();
			this.ImageSize = new System.Windows.Forms.Label();
			this.LabelGamma = new System.Windows.Forms.Label();
			this.Gamma = new System.Windows.Forms.Label();
			this.LabelColorType = new System.Windows.Forms.Label();
			this.ColorType = new System.Windows.Forms.Label();
			this.LabelColorDepth = new System.Windows.Forms.Label();
			this.ColorDepth = new System.Windows.Forms.Label();
			this.LabelDPMS = new System.Windows.Forms.Label();
			this.DPMSList = new System.Windows.Forms.CheckedListBox();
			this.ColorEncoding = new System.Windows.Forms.CheckedListBox();
			this.LabelAN = new System.Windows.Forms.Label();
			this.AN = new System.Windows.Forms.Label();
			this.LabelAKSV = new System.Windows.Forms.Label();
			this.AKSV = new System.Windows.Forms.Label();
			this.LabelBKSV = new System.Windows.Forms.Label();
			this.BKSV = new System.Windows.Forms.Label();
			this.LabelBCAPS = new System.Windows.Forms.Label();
			this.BCAPS = new System.Windows.Forms.Label();
			this.LabelTXRi = new System.Windows.Forms.Label();
			this.TXRi = new System.Windows.Forms.Label();
			this.LabelRXRi = new System.Windows.Forms.Label();
			this.RXRi = new System.Windows.Forms.Label();
			this.LabelHDCPDetect = new System.Windows.Forms.Label();
			this.HDCPPF = new System.Windows.Forms.Label();
			this.HDCPSuccess = new System.Windows.Forms.Label();
			this.HDCPFailure = new System.Windows.Forms.Label();
			this.Node0_ = new System.Windows.Forms.Label();
			this.Node1_ = new System.Windows.Forms.Label();
			this.SystemLogClearButton1 = new System.Windows.Forms.Button();
			this.SystemGroup = new System.Windows.Forms.GroupBox();
			this.SystemLog = new System.Windows.Forms.RichTextBox();
			this.SystemLogClearButton = new System.Windows.Forms.Button();
			this.ControlsGroup = new System.Windows.Forms.GroupBox();
			this.GetInputReportButton = new System.Windows.Forms.Button();
			this.LabelTimerInterval = new System.Windows.Forms.Label();
			this.TimerInterval = new System.Windows.Forms.NumericUpDown();
			this.LabelOutputEnabled = new System.Windows.Forms.Label();
			this.OutputEnabled = new System.Windows.Forms.CheckBox();
			this.VRef = new System.Windows.Forms.CheckBox();
			this.ToolBar.SuspendLayout();
			this.StatusStrip.SuspendLayout();
			this.ControlGroup.SuspendLayout();
			this.StatusBoxGroup.SuspendLayout();
			this.ADGroup.SuspendLayout();
			this.EdidGroup.SuspendLayout();
			this.EDIDTabs.SuspendLayout();
			this.Tab1.SuspendLayout();
			this.Tab2.SuspendLayout();
			this.Tab3.SuspendLayout();
			this.Tab4.SuspendLayout();
			this.SystemGroup.SuspendLayout();
			this.ControlsGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BinInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimerInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// ToolBar
			// 
			this.ToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ToolBarOpenButton,
				this.ToolBarSaveButton,
				this.ToolBarToolsButton,
				this.DeviceName,
				this.SerialNumber,
				this.DevSelector,
				this.ToolBarHelpButton,
				this.ToolBarExitButton});
			this.ToolBar.Location = new System.Drawing.Point(0, 0);
			this.ToolBar.Name = "ToolBar";
			this.ToolBar.Size = new System.Drawing.Size(884, 25);
			this.ToolBar.TabIndex = 0;
			this.ToolBar.Text = "ToolBar";
			// 
			// ToolBarOpenButton
			// 
			this.ToolBarOpenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolBarOpenButton.Name = "ToolBarOpenButton";
			this.ToolBarOpenButton.Size = new System.Drawing.Size(40, 22);
			this.ToolBarOpenButton.Text = "Open";
			this.ToolBarOpenButton.ToolTipText = "Open a configuration file and send it to the device";
			this.ToolBarOpenButton.Click += new System.EventHandler(this.ToolBarOpenButton_Click);
			// 
			// ToolBarSaveButton
			// 
			this.ToolBarSaveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolBarSaveButton.Name = "ToolBarSaveButton";
			this.ToolBarSaveButton.Size = new System.Drawing.Size(40, 22);
			this.ToolBarSaveButton.Text = "Save";
			this.ToolBarSaveButton.ToolTipText = "Save the device configuration to a file";
			this.ToolBarSaveButton.Click += new System.EventHandler(this.ToolBarSaveButton_Click);
			// 
			// ToolBarToolsButton
			// 
			this.ToolBarToolsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolBarToolsButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.writeEDIDToolStripMenuItem,
				this.ImportEDIDMenuItem,
				this.ExportEDIDMenuItem,
				this.FactoryDefaultMenuItem,
				this.firmwareUpdateToolStripMenuItem});
			this.ToolBarToolsButton.Name = "ToolBarToolsButton";
			this.ToolBarToolsButton.Size = new System.Drawing.Size(49, 22);
			this.ToolBarToolsButton.Text = "Tools";
			// 
			// writeEDIDToolStripMenuItem
			// 
			this.writeEDIDToolStripMenuItem.Name = "writeEDIDToolStripMenuItem";
			this.writeEDIDToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.writeEDIDToolStripMenuItem.Text = "Write EDID";
			this.writeEDIDToolStripMenuItem.Click += new System.EventHandler(this.EDIDWrite_Click);
			// 
			// ImportEDIDMenuItem
			// 
			this.ImportEDIDMenuItem.Name = "ImportEDIDMenuItem";
			this.ImportEDIDMenuItem.Size = new System.Drawing.Size(170, 22);
			this.ImportEDIDMenuItem.Text = "Import EDID";
			this.ImportEDIDMenuItem.Click += new System.EventHandler(this.ImportEDIDButton_Click);
			// 
			// ExportEDIDMenuItem
			// 
			this.ExportEDIDMenuItem.Name = "ExportEDIDMenuItem";
			this.ExportEDIDMenuItem.Size = new System.Drawing.Size(170, 22);
			this.ExportEDIDMenuItem.Text = "Export EDID";
			this.ExportEDIDMenuItem.Click += new System.EventHandler(this.ExportEDIDButton_Click);
			// 
			// FactoryDefaultMenuItem
			// 
			this.FactoryDefaultMenuItem.Name = "FactoryDefaultMenuItem";
			this.FactoryDefaultMenuItem.Size = new System.Drawing.Size(170, 22);
			this.FactoryDefaultMenuItem.Text = "Factory Defaults";
			this.FactoryDefaultMenuItem.Click += new System.EventHandler(this.FactoryDefaultButton_Click);
			// 
			// firmwareUpdateToolStripMenuItem
			// 
			this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
			this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.firmwareUpdateToolStripMenuItem.Text = "Firmware Update";
			this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateToolStripMenuItem_Click);
			// 
			// DeviceName
			// 
			this.DeviceName.Name = "DeviceName";
			this.DeviceName.Size = new System.Drawing.Size(90, 25);
			this.DeviceName.TextBox.MinimumSize = new System.Drawing.Size(90, 0);
			this.DeviceName.ToolTipText = "Device Name";
			this.DeviceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DeviceName_KeyPress);
			this.DeviceName.Leave += new System.EventHandler(this.DeviceName_Leave);
			this.DeviceName.TextChanged += new System.EventHandler(this.DeviceName_TextChanged);
			// 
			// SerialNumber
			// 
			this.SerialNumber.Name = "SerialNumber";
			this.SerialNumber.Size = new System.Drawing.Size(100, 25);
			this.SerialNumber.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
			this.SerialNumber.ToolTipText = "Serial Number";
			this.SerialNumber.Click += new System.EventHandler(this.SerialNumber_Click);
			this.SerialNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SerialNumber_KeyDown);
			this.SerialNumber.TextChanged += new System.EventHandler(this.SerialNumber_TextChanged);
			// 
			// DevSelector
			// 
			this.DevSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DevSelector.Name = "DevSelector";
			this.DevSelector.Size = new System.Drawing.Size(220, 25);
			this.DevSelector.ToolTipText = "Select Device";
			this.DevSelector.SelectedIndexChanged += new System.EventHandler(this.DevSelector_SelectedIndexChanged);
			// 
			// ToolBarHelpButton
			// 
			this.ToolBarHelpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolBarHelpButton.Name = "ToolBarHelpButton";
			this.ToolBarHelpButton.Size = new System.Drawing.Size(40, 22);
			this.ToolBarHelpButton.Text = "Help";
			this.ToolBarHelpButton.ToolTipText = "About this program";
			this.ToolBarHelpButton.Click += new System.EventHandler(this.ToolBarHelpButton_Click);
			// 
			// ToolBarExitButton
			// 
			this.ToolBarExitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolBarExitButton.Name = "ToolBarExitButton";
			this.ToolBarExitButton.Size = new System.Drawing.Size(40, 22);
			this.ToolBarExitButton.Text = "Exit";
			this.ToolBarExitButton.ToolTipText = "Exit";
			this.ToolBarExitButton.Click += new System.EventHandler(this.ToolBarExitButton_Click);
			// 
			// StatusStrip
			// 
			this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.LabelStatusStrip,
				this.LabelUSBStatus,
				this.LabelUSBError,
				this.toolStripStatusLabel1});
			this.StatusStrip.Location = new System.Drawing.Point(0, 536);
			this.StatusStrip.Name = "StatusStrip";
			this.StatusStrip.Size = new System.Drawing.Size(884, 22);
			this.StatusStrip.SizingGrip = false;
			this.StatusStrip.TabIndex = 1;
			this.StatusStrip.Text = "StatusStrip";
			// 
			// LabelStatusStrip
			// 
			this.LabelStatusStrip.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.LabelStatusStrip.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.LabelStatusStrip.Image = GUI.Resource1.USB_CONNECTED;
			this.LabelStatusStrip.Name = "LabelStatusStrip";
			this.LabelStatusStrip.Size = new System.Drawing.Size(48, 17);
			this.LabelStatusStrip.Text = "USB";
			this.LabelStatusStrip.Visible = false;
			// 
			// LabelUSBStatus
			// 
			this.LabelUSBStatus.Margin = new System.Windows.Forms.Padding(6, 3, 0, 2);
			this.LabelUSBStatus.Name = "LabelUSBStatus";
			this.LabelUSBStatus.Size = new System.Drawing.Size(150, 17);
			this.LabelUSBStatus.Text = "Scanning for Hardware...";
			// 
			// LabelUSBError
			// 
			this.LabelUSBError.Name = "LabelUSBError";
			this.LabelUSBError.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(600, 17);
			this.toolStripStatusLabel1.Spring = true;
			// 
			// CompanyLogo
			// 
			this.CompanyLogo.BackColor = System.Drawing.Color.Transparent;
			this.CompanyLogo.Location = new System.Drawing.Point(8, 29);
			this.CompanyLogo.Name = "CompanyLogo";
			this.CompanyLogo.Size = new System.Drawing.Size(168, 30);
			this.CompanyLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.CompanyLogo.TabIndex = 2;
			this.CompanyLogo.TabStop = false;
			// 
			// LabelTITLE
			// 
			this.LabelTITLE.AutoSize = true;
			this.LabelTITLE.BackColor = System.Drawing.Color.Transparent;
			this.LabelTITLE.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelTITLE.Location = new System.Drawing.Point(182, 33);
			this.LabelTITLE.Name = "LabelTITLE";
			this.LabelTITLE.Size = new System.Drawing.Size(131, 24);
			this.LabelTITLE.TabIndex = 3;
			this.LabelTITLE.Text = "EMX-HD-AUD";
			// 
			// LabelVERSION
			// 
			this.LabelVERSION.AutoSize = true;
			this.LabelVERSION.BackColor = System.Drawing.Color.Transparent;
			this.LabelVERSION.Location = new System.Drawing.Point(336, 42);
			this.LabelVERSION.Name = "LabelVERSION";
			this.LabelVERSION.Size = new System.Drawing.Size(28, 13);
			this.LabelVERSION.TabIndex = 4;
			this.LabelVERSION.Text = "V1.4";
			// 
			// ControlGroup
			// 
			this.ControlGroup.Controls.Add(this.LabelVideoEDID);
			this.ControlGroup.Controls.Add(this.BypassPB);
			this.ControlGroup.Controls.Add(this.LabelBypassPB);
			this.ControlGroup.Controls.Add(this.EmulatePB);
			this.ControlGroup.Controls.Add(this.LabelEmulatePB);
			this.ControlGroup.Controls.Add(this.LearnEDIDPB);
			this.ControlGroup.Controls.Add(this.LabelLearnEDIDPB);
			this.ControlGroup.Controls.Add(this.LabelAudioEDID);
			this.ControlGroup.Controls.Add(this.AudioBypassPB);
			this.ControlGroup.Controls.Add(this.LabelAudioBypassPB);
			this.ControlGroup.Controls.Add(this.Chn2PB);
			this.ControlGroup.Controls.Add(this.Label2ChnPB);
			this.ControlGroup.Controls.Add(this.MultiPB);
			this.ControlGroup.Controls.Add(this.LabelMultiPB);
			this.ControlGroup.Controls.Add(this.LabelMuteAudio);
			this.ControlGroup.Controls.Add(this.HDMIMutePB);
			this.ControlGroup.Controls.Add(this.LabelHDMIMuteButton);
			this.ControlGroup.Controls.Add(this.LRTOSMutePB);
			this.ControlGroup.Controls.Add(this.LabelLRTOSMuteButton);
			this.ControlGroup.Controls.Add(this.LabelMisc);
			this.ControlGroup.Controls.Add(this.SrcHPDPB);
			this.ControlGroup.Controls.Add(this.LabelSrcHPD);
			this.ControlGroup.Controls.Add(this.InputHDCPEnable);
			this.ControlGroup.Controls.Add(this.LabelInputHDCPEnableButton);
			this.ControlGroup.Controls.Add(this.SinkHPDEnable);
			this.ControlGroup.Controls.Add(this.LabelSinkHPDEnableButton);
			this.ControlGroup.Controls.Add(this.Encryption);
			this.ControlGroup.Controls.Add(this.LabelEncryption);
			this.ControlGroup.Location = new System.Drawing.Point(8, 64);
			this.ControlGroup.Name = "ControlGroup";
			this.ControlGroup.Size = new System.Drawing.Size(390, 222);
			this.ControlGroup.TabIndex = 5;
			this.ControlGroup.TabStop = false;
			this.ControlGroup.Text = "Control";
			this.ControlGroup.MouseEnter += new System.EventHandler(this.ControlGroupKickToolTip);
			// 
			// LabelVideoEDID
			// 
			this.LabelVideoEDID.AutoSize = true;
			this.LabelVideoEDID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelVideoEDID.Location = new System.Drawing.Point(10, 18);
			this.LabelVideoEDID.Name = "LabelVideoEDID";
			this.LabelVideoEDID.Size = new System.Drawing.Size(80, 13);
			this.LabelVideoEDID.TabIndex = 0;
			this.LabelVideoEDID.Text = "Video EDID";
			// 
			// BypassPB
			// 
			this.BypassPB.Appearance = System.Windows.Forms.Appearance.Button;
			this.BypassPB.AutoCheck = false;
			this.BypassPB.ImageIndex = 0;
			this.BypassPB.ImageList = this.PBImageList;
			this.BypassPB.Location = new System.Drawing.Point(10, 34);
			this.BypassPB.Name = "BypassPB";
			this.BypassPB.Size = new System.Drawing.Size(40, 24);
			this.BypassPB.TabIndex = 1;
			this.BypassPB.TabStop = true;
			this.BypassPB.Click += new System.EventHandler(this.BypassPB_Click);
			// 
			// LabelBypassPB
			// 
			this.LabelBypassPB.AutoSize = true;
			this.LabelBypassPB.Location = new System.Drawing.Point(54, 39);
			this.LabelBypassPB.Name = "LabelBypassPB";
			this.LabelBypassPB.Size = new System.Drawing.Size(72, 13);
			this.LabelBypassPB.TabIndex = 2;
			this.LabelBypassPB.Text = "Pass-Thru";
			// 
			// EmulatePB
			// 
			this.EmulatePB.Appearance = System.Windows.Forms.Appearance.Button;
			this.EmulatePB.AutoCheck = false;
			this.EmulatePB.ImageIndex = 0;
			this.EmulatePB.ImageList = this.PBImageList;
			this.EmulatePB.Location = new System.Drawing.Point(135, 34);
			this.EmulatePB.Name = "EmulatePB";
			this.EmulatePB.Size = new System.Drawing.Size(40, 24);
			this.EmulatePB.TabIndex = 3;
			this.EmulatePB.TabStop = true;
			this.EmulatePB.Click += new System.EventHandler(this.EmulatePB_Click);
			// 
			// LabelEmulatePB
			// 
			this.LabelEmulatePB.AutoSize = true;
			this.LabelEmulatePB.Location = new System.Drawing.Point(179, 39);
			this.LabelEmulatePB.Name = "LabelEmulatePB";
			this.LabelEmulatePB.Size = new System.Drawing.Size(56, 13);
			this.LabelEmulatePB.TabIndex = 4;
			this.LabelEmulatePB.Text = "Emulate";
			// 
			// LearnEDIDPB
			// 
			this.LearnEDIDPB.Appearance = System.Windows.Forms.Appearance.Button;
			this.LearnEDIDPB.AutoCheck = false;
			this.LearnEDIDPB.ImageIndex = 0;
			this.LearnEDIDPB.ImageList = this.PBImageList;
			this.LearnEDIDPB.Location = new System.Drawing.Point(260, 34);
			this.LearnEDIDPB.Name = "LearnEDIDPB";
			this.LearnEDIDPB.Size = new System.Drawing.Size(40, 24);
			this.LearnEDIDPB.TabIndex = 5;
			this.LearnEDIDPB.TabStop = true;
			this.LearnEDIDPB.Click += new System.EventHandler(this.LearnEDIDButton_Click);
			// 
			// LabelLearnEDIDPB
			// 
			this.LabelLearnEDIDPB.AutoSize = true;
			this.LabelLearnEDIDPB.Location = new System.Drawing.Point(304, 39);
			this.LabelLearnEDIDPB.Name = "LabelLearnEDIDPB";
			this.LabelLearnEDIDPB.Size = new System.Drawing.Size(80, 13);
			this.LabelLearnEDIDPB.TabIndex = 6;
			this.LabelLearnEDIDPB.Text = "Learn EDID";
			// 
			// LabelAudioEDID
			// 
			this.LabelAudioEDID.AutoSize = true;
			this.LabelAudioEDID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelAudioEDID.Location = new System.Drawing.Point(10, 70);
			this.LabelAudioEDID.Name = "LabelAudioEDID";
			this.LabelAudioEDID.Size = new System.Drawing.Size(80, 13);
			this.LabelAudioEDID.TabIndex = 7;
			this.LabelAudioEDID.Text = "Audio EDID";
			// 
			// AudioBypassPB
			// 
			this.AudioBypassPB.Appearance = System.Windows.Forms.Appearance.Button;
			this.AudioBypassPB.AutoCheck = false;
			this.AudioBypassPB.ImageIndex = 0;
			this.AudioBypassPB.ImageList = this.PBImageList;
			this.AudioBypassPB.Location = new System.Drawing.Point(10, 86);
			this.AudioBypassPB.Name = "AudioBypassPB";
			this.AudioBypassPB.Size = new System.Drawing.Size(40, 24);
			this.AudioBypassPB.TabIndex = 8;
			this.AudioBypassPB.TabStop = true;
			this.AudioBypassPB.Click += new System.EventHandler(this.AudioBypassPB_Click);
			// 
			// LabelAudioBypassPB
			// 
			this.LabelAudioBypassPB.AutoSize = true;
			this.LabelAudioBypassPB.Location = new System.Drawing.Point(54, 91);
			this.LabelAudioBypassPB.Name = "LabelAudioBypassPB";
			this.LabelAudioBypassPB.Size = new System.Drawing.Size(72, 13);
			this.LabelAudioBypassPB.TabIndex = 9;
			this.LabelAudioBypassPB.Text = "Pass-Thru";
			// 
			// Chn2PB
			// 
			this.Chn2PB.Appearance = System.Windows.Forms.Appearance.Button;
			this.Chn2PB.AutoCheck = false;
			this.Chn2PB.ImageIndex = 0;
			this.Chn2PB.ImageList = this.PBImageList;
			this.Chn2PB.Location = new System.Drawing.Point(135, 86);
			this.Chn2PB.Name = "Chn2PB";
			this.Chn2PB.Size = new System.Drawing.Size(40, 24);
			this.Chn2PB.TabIndex = 10;
			this.Chn2PB.TabStop = true;
			this.Chn2PB.Click += new System.EventHandler(this.Chn2PB_Click);
			// 
			// Label2ChnPB
			// 
			this.Label2ChnPB.AutoSize = true;
			this.Label2ChnPB.Location = new System.Drawing.Point(179, 91);
			this.Label2ChnPB.Name = "Label2ChnPB";
			this.Label2ChnPB.Size = new System.Drawing.Size(72, 13);
			this.Label2ChnPB.TabIndex = 11;
			this.Label2ChnPB.Text = "2 Channel";
			// 
			// MultiPB
			// 
			this.MultiPB.Appearance = System.Windows.Forms.Appearance.Button;
			this.MultiPB.AutoCheck = false;
			this.MultiPB.ImageIndex = 0;
			this.MultiPB.ImageList = this.PBImageList;
			this.MultiPB.Location = new System.Drawing.Point(260, 86);
			this.MultiPB.Name = "MultiPB";
			this.MultiPB.Size = new System.Drawing.Size(40, 24);
			this.MultiPB.TabIndex = 12;
			this.MultiPB.TabStop = true;
			this.MultiPB.Click += new System.EventHandler(this.MultiPB_Click);
			// 
			// LabelMultiPB
			// 
			this.LabelMultiPB.AutoSize = true;
			this.LabelMultiPB.Location = new System.Drawing.Point(304, 91);
			this.LabelMultiPB.Name = "LabelMultiPB";
			this.LabelMultiPB.Size = new System.Drawing.Size(40, 13);
			this.LabelMultiPB.TabIndex = 13;
			this.LabelMultiPB.Text = "Multi";
			// 
			// LabelMuteAudio
			// 
			this.LabelMuteAudio.AutoSize = true;
			this.LabelMuteAudio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelMuteAudio.Location = new System.Drawing.Point(10, 122);
			this.LabelMuteAudio.Name = "LabelMuteAudio";
			this.LabelMuteAudio.Size = new System.Drawing.Size(80, 13);
			this.LabelMuteAudio.TabIndex = 14;
			this.LabelMuteAudio.Text = "Mute Audio";
			// 
			// HDMIMutePB
			// 
			this.HDMIMutePB.Appearance = System.Windows.Forms.Appearance.Button;
			this.HDMIMutePB.AutoCheck = false;
			this.HDMIMutePB.ImageIndex = 0;
			this.HDMIMutePB.ImageList = this.PBImageList;
			this.HDMIMutePB.Location = new System.Drawing.Point(10, 138);
			this.HDMIMutePB.Name = "HDMIMutePB";
			this.HDMIMutePB.Size = new System.Drawing.Size(40, 24);
			this.HDMIMutePB.TabIndex = 15;
			this.HDMIMutePB.TabStop = true;
			this.HDMIMutePB.Click += new System.EventHandler(this.HDMIMutePB_Click);
			// 
			// LabelHDMIMuteButton
			// 
			this.LabelHDMIMuteButton.AutoSize = true;
			this.LabelHDMIMuteButton.Location = new System.Drawing.Point(54, 143);
			this.LabelHDMIMuteButton.Name = "LabelHDMIMuteButton";
			this.LabelHDMIMuteButton.Size = new System.Drawing.Size(112, 13);
			this.LabelHDMIMuteButton.TabIndex = 16;
			this.LabelHDMIMuteButton.Text = "On HDMI Output";
			// 
			// LRTOSMutePB
			// 
			this.LRTOSMutePB.Appearance = System.Windows.Forms.Appearance.Button;
			this.LRTOSMutePB.AutoCheck = false;
			this.LRTOSMutePB.ImageIndex = 0;
			this.LRTOSMutePB.ImageList = this.PBImageList;
			this.LRTOSMutePB.Location = new System.Drawing.Point(195, 138);
			this.LRTOSMutePB.Name = "LRTOSMutePB";
			this.LRTOSMutePB.Size = new System.Drawing.Size(40, 24);
			this.LRTOSMutePB.TabIndex = 17;
			this.LRTOSMutePB.TabStop = true;
			this.LRTOSMutePB.Click += new System.EventHandler(this.LRTOSMutePB_Click);
			// 
			// LabelLRTOSMuteButton
			// 
			this.LabelLRTOSMuteButton.AutoSize = true;
			this.LabelLRTOSMuteButton.Location = new System.Drawing.Point(239, 143);
			this.LabelLRTOSMuteButton.Name = "LabelLRTOSMuteButton";
			this.LabelLRTOSMuteButton.Size = new System.Drawing.Size(128, 13);
			this.LabelLRTOSMuteButton.TabIndex = 18;
			this.LabelLRTOSMuteButton.Text = "Extracted to Amp";
			// 
			// LabelMisc
			// 
			this.LabelMisc.AutoSize = true;
			this.LabelMisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelMisc.Location = new System.Drawing.Point(10, 174);
			this.LabelMisc.Name = "LabelMisc";
			this.LabelMisc.Size = new System.Drawing.Size(32, 13);
			this.LabelMisc.TabIndex = 19;
			this.LabelMisc.Text = "Misc";
			// 
			// SrcHPDPB
			// 
			this.SrcHPDPB.Appearance = System.Windows.Forms.Appearance.Button;
			this.SrcHPDPB.AutoCheck = false;
			this.SrcHPDPB.ImageIndex = 0;
			this.SrcHPDPB.ImageList = this.PBImageList;
			this.SrcHPDPB.Location = new System.Drawing.Point(10, 190);
			this.SrcHPDPB.Name = "SrcHPDPB";
			this.SrcHPDPB.Size = new System.Drawing.Size(40, 24);
			this.SrcHPDPB.TabIndex = 20;
			this.SrcHPDPB.TabStop = true;
			this.SrcHPDPB.Click += new System.EventHandler(this.SrcHPDPB_Click);
			// 
			// LabelSrcHPD
			// 
			this.LabelSrcHPD.AutoSize = true;
			this.LabelSrcHPD.Location = new System.Drawing.Point(54, 195);
			this.LabelSrcHPD.Name = "LabelSrcHPD";
			this.LabelSrcHPD.Size = new System.Drawing.Size(72, 13);
			this.LabelSrcHPD.TabIndex = 21;
			this.LabelSrcHPD.Text = "Cycle HPD";
			// 
			// InputHDCPEnable
			// 
			this.InputHDCPEnable.Appearance = System.Windows.Forms.Appearance.Button;
			this.InputHDCPEnable.AutoCheck = false;
			this.InputHDCPEnable.ImageIndex = 0;
			this.InputHDCPEnable.ImageList = this.PBImageList;
			this.InputHDCPEnable.Location = new System.Drawing.Point(135, 190);
			this.InputHDCPEnable.Name = "InputHDCPEnable";
			this.InputHDCPEnable.Size = new System.Drawing.Size(40, 24);
			this.InputHDCPEnable.TabIndex = 22;
			this.InputHDCPEnable.TabStop = true;
			this.InputHDCPEnable.Click += new System.EventHandler(this.InputHDCPEnable_Click);
			// 
			// LabelInputHDCPEnableButton
			// 
			this.LabelInputHDCPEnableButton.AutoSize = true;
			this.LabelInputHDCPEnableButton.Location = new System.Drawing.Point(179, 195);
			this.LabelInputHDCPEnableButton.Name = "LabelInputHDCPEnableButton";
			this.LabelInputHDCPEnableButton.Size = new System.Drawing.Size(88, 13);
			this.LabelInputHDCPEnableButton.TabIndex = 23;
			this.LabelInputHDCPEnableButton.Text = "Disable DDC";
			// 
			// SinkHPDEnable
			// 
			this.SinkHPDEnable.Appearance = System.Windows.Forms.Appearance.Button;
			this.SinkHPDEnable.AutoCheck = false;
			this.SinkHPDEnable.ImageIndex = 0;
			this.SinkHPDEnable.ImageList = this.PBImageList;
			this.SinkHPDEnable.Location = new System.Drawing.Point(260, 190);
			this.SinkHPDEnable.Name = "SinkHPDEnable";
			this.SinkHPDEnable.Size = new System.Drawing.Size(40, 24);
			this.SinkHPDEnable.TabIndex = 24;
			this.SinkHPDEnable.TabStop = true;
			this.SinkHPDEnable.Click += new System.EventHandler(this.SinkHPDEnable_Click);
			// 
			// LabelSinkHPDEnableButton
			// 
			this.LabelSinkHPDEnableButton.AutoSize = true;
			this.LabelSinkHPDEnableButton.Location = new System.Drawing.Point(304, 195);
			this.LabelSinkHPDEnableButton.Name = "LabelSinkHPDEnableButton";
			this.LabelSinkHPDEnableButton.Size = new System.Drawing.Size(80, 13);
			this.LabelSinkHPDEnableButton.TabIndex = 25;
			this.LabelSinkHPDEnableButton.Text = "Ignore HPD";
			// 
			// Encryption
			// 
			this.Encryption.Location = new System.Drawing.Point(244, 173);
			this.Encryption.Name = "Encryption";
			this.Encryption.Size = new System.Drawing.Size(15, 15);
			this.Encryption.TabIndex = 26;
			this.Encryption.Visible = false;
			this.Encryption.CheckedChanged += new System.EventHandler(this.Encryption_CheckChanged);
			// 
			// LabelEncryption
			// 
			this.LabelEncryption.AutoSize = true;
			this.LabelEncryption.Visible = false;
			this.LabelEncryption.Location = new System.Drawing.Point(262, 174);
			this.LabelEncryption.Name = "LabelEncryption";
			this.LabelEncryption.Size = new System.Drawing.Size(120, 13);
			this.LabelEncryption.TabIndex = 27;
			this.LabelEncryption.Text = "HDCP Encryption";
			// 
			// StatusBoxGroup
			// 
			this.StatusBoxGroup.Controls.Add(this.LabelVideoInputStatus);
			this.StatusBoxGroup.Controls.Add(this.NoVideoLED);
			this.StatusBoxGroup.Controls.Add(this.LabelNoVideo);
			this.StatusBoxGroup.Controls.Add(this.HDCPVideoLED);
			this.StatusBoxGroup.Controls.Add(this.LabelHDCPVideo);
			this.StatusBoxGroup.Controls.Add(this.NOHDCPVideoLED);
			this.StatusBoxGroup.Controls.Add(this.LabelNoHDCPVideo);
			this.StatusBoxGroup.Controls.Add(this.LabelAudioInputStatus);
			this.StatusBoxGroup.Controls.Add(this.NoAudioLED);
			this.StatusBoxGroup.Controls.Add(this.LabelNoAudio);
			this.StatusBoxGroup.Controls.Add(this.CHN2LED);
			this.StatusBoxGroup.Controls.Add(this.Label2CHNLED);
			this.StatusBoxGroup.Controls.Add(this.MultiLED);
			this.StatusBoxGroup.Controls.Add(this.LabelMultiLED);
			this.StatusBoxGroup.Controls.Add(this.LabelVideoOutput);
			this.StatusBoxGroup.Controls.Add(this.SinkHPDLED);
			this.StatusBoxGroup.Controls.Add(this.LabelSinkHPD);
			this.StatusBoxGroup.Location = new System.Drawing.Point(8, 292);
			this.StatusBoxGroup.Name = "StatusBoxGroup";
			this.StatusBoxGroup.Size = new System.Drawing.Size(390, 150);
			this.StatusBoxGroup.TabIndex = 6;
			this.StatusBoxGroup.TabStop = false;
			this.StatusBoxGroup.Text = "Status";
			this.StatusBoxGroup.MouseEnter += new System.EventHandler(this.StatusGroupKickToolTip);
			// 
			// LabelVideoInputStatus
			// 
			this.LabelVideoInputStatus.AutoSize = true;
			this.LabelVideoInputStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelVideoInputStatus.Location = new System.Drawing.Point(10, 18);
			this.LabelVideoInputStatus.Name = "LabelVideoInputStatus";
			this.LabelVideoInputStatus.Size = new System.Drawing.Size(88, 13);
			this.LabelVideoInputStatus.TabIndex = 0;
			this.LabelVideoInputStatus.Text = "Video Input";
			// 
			// NoVideoLED
			// 
			this.NoVideoLED.AutoCheck = false;
			this.NoVideoLED.ImageIndex = 0;
			this.NoVideoLED.ImageList = this.LEDImageList;
			this.NoVideoLED.Location = new System.Drawing.Point(10, 34);
			this.NoVideoLED.Name = "NoVideoLED";
			this.NoVideoLED.Size = new System.Drawing.Size(20, 20);
			this.NoVideoLED.TabIndex = 1;
			this.NoVideoLED.TabStop = false;
			// 
			// LabelNoVideo
			// 
			this.LabelNoVideo.AutoSize = true;
			this.LabelNoVideo.Location = new System.Drawing.Point(32, 37);
			this.LabelNoVideo.Name = "LabelNoVideo";
			this.LabelNoVideo.Size = new System.Drawing.Size(96, 13);
			this.LabelNoVideo.TabIndex = 2;
			this.LabelNoVideo.Text = "Disconnected";
			// 
			// HDCPVideoLED
			// 
			this.HDCPVideoLED.AutoCheck = false;
			this.HDCPVideoLED.ImageIndex = 0;
			this.HDCPVideoLED.ImageList = this.LEDImageList;
			this.HDCPVideoLED.Location = new System.Drawing.Point(135, 34);
			this.HDCPVideoLED.Name = "HDCPVideoLED";
			this.HDCPVideoLED.Size = new System.Drawing.Size(20, 20);
			this.HDCPVideoLED.TabIndex = 3;
			this.HDCPVideoLED.TabStop = false;
			// 
			// LabelHDCPVideo
			// 
			this.LabelHDCPVideo.AutoSize = true;
			this.LabelHDCPVideo.Location = new System.Drawing.Point(157, 37);
			this.LabelHDCPVideo.Name = "LabelHDCPVideo";
			this.LabelHDCPVideo.Size = new System.Drawing.Size(56, 13);
			this.LabelHDCPVideo.TabIndex = 4;
			this.LabelHDCPVideo.Text = "HDCP On";
			// 
			// NOHDCPVideoLED
			// 
			this.NOHDCPVideoLED.AutoCheck = false;
			this.NOHDCPVideoLED.ImageIndex = 0;
			this.NOHDCPVideoLED.ImageList = this.LEDImageList;
			this.NOHDCPVideoLED.Location = new System.Drawing.Point(260, 34);
			this.NOHDCPVideoLED.Name = "NOHDCPVideoLED";
			this.NOHDCPVideoLED.Size = new System.Drawing.Size(20, 20);
			this.NOHDCPVideoLED.TabIndex = 5;
			this.NOHDCPVideoLED.TabStop = false;
			// 
			// LabelNoHDCPVideo
			// 
			this.LabelNoHDCPVideo.AutoSize = true;
			this.LabelNoHDCPVideo.Location = new System.Drawing.Point(282, 37);
			this.LabelNoHDCPVideo.Name = "LabelNoHDCPVideo";
			this.LabelNoHDCPVideo.Size = new System.Drawing.Size(64, 13);
			this.LabelNoHDCPVideo.TabIndex = 6;
			this.LabelNoHDCPVideo.Text = "HDCP Off";
			// 
			// LabelAudioInputStatus
			// 
			this.LabelAudioInputStatus.AutoSize = true;
			this.LabelAudioInputStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelAudioInputStatus.Location = new System.Drawing.Point(10, 62);
			this.LabelAudioInputStatus.Name = "LabelAudioInputStatus";
			this.LabelAudioInputStatus.Size = new System.Drawing.Size(88, 13);
			this.LabelAudioInputStatus.TabIndex = 7;
			this.LabelAudioInputStatus.Text = "Audio Input";
			// 
			// NoAudioLED
			// 
			this.NoAudioLED.AutoCheck = false;
			this.NoAudioLED.ImageIndex = 0;
			this.NoAudioLED.ImageList = this.LEDImageList;
			this.NoAudioLED.Location = new System.Drawing.Point(10, 78);
			this.NoAudioLED.Name = "NoAudioLED";
			this.NoAudioLED.Size = new System.Drawing.Size(20, 20);
			this.NoAudioLED.TabIndex = 8;
			this.NoAudioLED.TabStop = false;
			// 
			// LabelNoAudio
			// 
			this.LabelNoAudio.AutoSize = true;
			this.LabelNoAudio.Location = new System.Drawing.Point(32, 81);
			this.LabelNoAudio.Name = "LabelNoAudio";
			this.LabelNoAudio.Size = new System.Drawing.Size(64, 13);
			this.LabelNoAudio.TabIndex = 9;
			this.LabelNoAudio.Text = "No Audio";
			// 
			// CHN2LED
			// 
			this.CHN2LED.AutoCheck = false;
			this.CHN2LED.ImageIndex = 0;
			this.CHN2LED.ImageList = this.LEDImageList;
			this.CHN2LED.Location = new System.Drawing.Point(135, 78);
			this.CHN2LED.Name = "CHN2LED";
			this.CHN2LED.Size = new System.Drawing.Size(20, 20);
			this.CHN2LED.TabIndex = 10;
			this.CHN2LED.TabStop = false;
			// 
			// Label2CHNLED
			// 
			this.Label2CHNLED.AutoSize = true;
			this.Label2CHNLED.Location = new System.Drawing.Point(157, 81);
			this.Label2CHNLED.Name = "Label2CHNLED";
			this.Label2CHNLED.Size = new System.Drawing.Size(72, 13);
			this.Label2CHNLED.TabIndex = 11;
			this.Label2CHNLED.Text = "2 Channel";
			// 
			// MultiLED
			// 
			this.MultiLED.AutoCheck = false;
			this.MultiLED.ImageIndex = 0;
			this.MultiLED.ImageList = this.LEDImageList;
			this.MultiLED.Location = new System.Drawing.Point(260, 78);
			this.MultiLED.Name = "MultiLED";
			this.MultiLED.Size = new System.Drawing.Size(20, 20);
			this.MultiLED.TabIndex = 12;
			this.MultiLED.TabStop = false;
			// 
			// LabelMultiLED
			// 
			this.LabelMultiLED.AutoSize = true;
			this.LabelMultiLED.Location = new System.Drawing.Point(282, 81);
			this.LabelMultiLED.Name = "LabelMultiLED";
			this.LabelMultiLED.Size = new System.Drawing.Size(104, 13);
			this.LabelMultiLED.TabIndex = 13;
			this.LabelMultiLED.Text = "Multi-Channel";
			// 
			// LabelVideoOutput
			// 
			this.LabelVideoOutput.AutoSize = true;
			this.LabelVideoOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelVideoOutput.Location = new System.Drawing.Point(10, 106);
			this.LabelVideoOutput.Name = "LabelVideoOutput";
			this.LabelVideoOutput.Size = new System.Drawing.Size(96, 13);
			this.LabelVideoOutput.TabIndex = 14;
			this.LabelVideoOutput.Text = "Video Output";
			// 
			// SinkHPDLED
			// 
			this.SinkHPDLED.AutoCheck = false;
			this.SinkHPDLED.ImageIndex = 0;
			this.SinkHPDLED.ImageList = this.LEDImageList;
			this.SinkHPDLED.Location = new System.Drawing.Point(10, 122);
			this.SinkHPDLED.Name = "SinkHPDLED";
			this.SinkHPDLED.Size = new System.Drawing.Size(20, 20);
			this.SinkHPDLED.TabIndex = 15;
			this.SinkHPDLED.TabStop = false;
			// 
			// LabelSinkHPD
			// 
			this.LabelSinkHPD.AutoSize = true;
			this.LabelSinkHPD.Location = new System.Drawing.Point(32, 125);
			this.LabelSinkHPD.Name = "LabelSinkHPD";
			this.LabelSinkHPD.Size = new System.Drawing.Size(96, 13);
			this.LabelSinkHPD.TabIndex = 16;
			this.LabelSinkHPD.Text = "Disconnected";
			// 
			// ADGroup
			// 
			this.ADGroup.Controls.Add(this.LabelTemp);
			this.ADGroup.Controls.Add(this.ADTemp);
			this.ADGroup.Controls.Add(this.LabelNode0);
			this.ADGroup.Controls.Add(this.Node0);
			this.ADGroup.Controls.Add(this.LabelADVolts);
			this.ADGroup.Controls.Add(this.ADVolts);
			this.ADGroup.Controls.Add(this.LabelNode1);
			this.ADGroup.Controls.Add(this.Node1);
			this.ADGroup.Controls.Add(this.LabelSrc5V);
			this.ADGroup.Controls.Add(this.Source5V);
			this.ADGroup.Controls.Add(this.LabelRST);
			this.ADGroup.Controls.Add(this.ResetSource);
			this.ADGroup.Location = new System.Drawing.Point(8, 448);
			this.ADGroup.Name = "ADGroup";
			this.ADGroup.Size = new System.Drawing.Size(390, 82);
			this.ADGroup.TabIndex = 7;
			this.ADGroup.TabStop = false;
			this.ADGroup.Text = "Diagnostics";
			// 
			// LabelTemp
			// 
			this.LabelTemp.AutoSize = true;
			this.LabelTemp.Location = new System.Drawing.Point(10, 20);
			this.LabelTemp.Name = "LabelTemp";
			this.LabelTemp.Size = new System.Drawing.Size(88, 13);
			this.LabelTemp.TabIndex = 0;
			this.LabelTemp.Text = "Temperature";
			// 
			// ADTemp
			// 
			this.ADTemp.AutoSize = true;
			this.ADTemp.Location = new System.Drawing.Point(95, 20);
			this.ADTemp.Name = "ADTemp";
			this.ADTemp.Size = new System.Drawing.Size(0, 13);
			this.ADTemp.TabIndex = 1;
			this.ADTemp.Text = "";
			// 
			// LabelNode0
			// 
			this.LabelNode0.AutoSize = true;
			this.LabelNode0.Location = new System.Drawing.Point(202, 20);
			this.LabelNode0.Name = "LabelNode0";
			this.LabelNode0.Size = new System.Drawing.Size(48, 13);
			this.LabelNode0.TabIndex = 2;
			this.LabelNode0.Text = "Node 0";
			// 
			// Node0
			// 
			this.Node0.AutoSize = true;
			this.Node0.Location = new System.Drawing.Point(252, 20);
			this.Node0.Name = "Node0";
			this.Node0.Size = new System.Drawing.Size(0, 13);
			this.Node0.TabIndex = 3;
			this.Node0.Text = "";
			// 
			// LabelADVolts
			// 
			this.LabelADVolts.AutoSize = true;
			this.LabelADVolts.Location = new System.Drawing.Point(10, 40);
			this.LabelADVolts.Name = "LabelADVolts";
			this.LabelADVolts.Size = new System.Drawing.Size(48, 13);
			this.LabelADVolts.TabIndex = 4;
			this.LabelADVolts.Text = "Supply";
			// 
			// ADVolts
			// 
			this.ADVolts.AutoSize = true;
			this.ADVolts.Location = new System.Drawing.Point(95, 40);
			this.ADVolts.Name = "ADVolts";
			this.ADVolts.Size = new System.Drawing.Size(0, 13);
			this.ADVolts.TabIndex = 5;
			this.ADVolts.Text = "";
			// 
			// LabelNode1
			// 
			this.LabelNode1.AutoSize = true;
			this.LabelNode1.Location = new System.Drawing.Point(202, 40);
			this.LabelNode1.Name = "LabelNode1";
			this.LabelNode1.Size = new System.Drawing.Size(48, 13);
			this.LabelNode1.TabIndex = 6;
			this.LabelNode1.Text = "Node 1";
			// 
			// Node1
			// 
			this.Node1.AutoSize = true;
			this.Node1.Location = new System.Drawing.Point(252, 40);
			this.Node1.Name = "Node1";
			this.Node1.Size = new System.Drawing.Size(0, 13);
			this.Node1.TabIndex = 7;
			this.Node1.Text = "";
			// 
			// LabelSrc5V
			// 
			this.LabelSrc5V.AutoSize = true;
			this.LabelSrc5V.Location = new System.Drawing.Point(10, 60);
			this.LabelSrc5V.Name = "LabelSrc5V";
			this.LabelSrc5V.Size = new System.Drawing.Size(72, 13);
			this.LabelSrc5V.TabIndex = 8;
			this.LabelSrc5V.Text = "Source 5V";
			// 
			// Source5V
			// 
			this.Source5V.AutoSize = true;
			this.Source5V.Location = new System.Drawing.Point(95, 60);
			this.Source5V.Name = "Source5V";
			this.Source5V.Size = new System.Drawing.Size(0, 13);
			this.Source5V.TabIndex = 9;
			this.Source5V.Text = "";
			// 
			// LabelRST
			// 
			this.LabelRST.AutoSize = true;
			this.LabelRST.Location = new System.Drawing.Point(202, 60);
			this.LabelRST.Name = "LabelRST";
			this.LabelRST.Size = new System.Drawing.Size(40, 13);
			this.LabelRST.TabIndex = 10;
			this.LabelRST.Text = "Reset";
			// 
			// ResetSource
			// 
			this.ResetSource.AutoSize = true;
			this.ResetSource.Location = new System.Drawing.Point(252, 60);
			this.ResetSource.Name = "ResetSource";
			this.ResetSource.Size = new System.Drawing.Size(0, 13);
			this.ResetSource.TabIndex = 11;
			this.ResetSource.Text = "";
			// 
			// EdidGroup
			// 
			this.EdidGroup.Controls.Add(this.EDIDTabs);
			this.EdidGroup.Location = new System.Drawing.Point(406, 64);
			this.EdidGroup.Name = "EdidGroup";
			this.EdidGroup.Size = new System.Drawing.Size(470, 466);
			this.EdidGroup.TabIndex = 8;
			this.EdidGroup.TabStop = false;
			this.EdidGroup.Text = "EDID";
			// 
			// EDIDTabs
			// 
			this.EDIDTabs.Controls.Add(this.Tab1);
			this.EDIDTabs.Controls.Add(this.Tab2);
			this.EDIDTabs.Controls.Add(this.Tab3);
			this.EDIDTabs.Controls.Add(this.Tab4);
			this.EDIDTabs.Location = new System.Drawing.Point(6, 18);
			this.EDIDTabs.Name = "EDIDTabs";
			this.EDIDTabs.SelectedIndex = 0;
			this.EDIDTabs.Size = new System.Drawing.Size(458, 440);
			this.EDIDTabs.TabIndex = 0;
			// 
			// Tab1
			// 
			this.Tab1.Controls.Add(this.BinInfo);
			this.Tab1.Location = new System.Drawing.Point(4, 22);
			this.Tab1.Name = "Tab1";
			this.Tab1.Padding = new System.Windows.Forms.Padding(3);
			this.Tab1.Size = new System.Drawing.Size(450, 414);
			this.Tab1.TabIndex = 0;
			this.Tab1.Text = "EDID";
			// 
			// BinInfo
			// 
			this.BinInfo.AllowUserToAddRows = false;
			this.BinInfo.AllowUserToDeleteRows = false;
			this.BinInfo.AllowUserToResizeColumns = false;
			this.BinInfo.AllowUserToResizeRows = false;
			this.BinInfo.BackgroundColor = System.Drawing.SystemColors.Window;
			this.BinInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.BinInfo.ColumnHeadersHeight = 18;
			this.BinInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.BinInfo.Location = new System.Drawing.Point(3, 3);
			this.BinInfo.MultiSelect = false;
			this.BinInfo.Name = "BinInfo";
			this.BinInfo.ReadOnly = true;
			this.BinInfo.RowHeadersVisible = false;
			this.BinInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.BinInfo.Size = new System.Drawing.Size(442, 306);
			this.BinInfo.TabIndex = 0;
			// 
			// Tab2
			// 
			this.Tab2.Controls.Add(this.LabelHeader);
			this.Tab2.Controls.Add(this.HeaderPF);
			this.Tab2.Controls.Add(this.LabelMFGName);
			this.Tab2.Controls.Add(this.MFGName);
			this.Tab2.Controls.Add(this.LabelModel);
			this.Tab2.Controls.Add(this.Model);
			this.Tab2.Controls.Add(this.LabelSN);
			this.Tab2.Controls.Add(this.SN);
			this.Tab2.Controls.Add(this.LabelMFGWeek);
			this.Tab2.Controls.Add(this.MFGWeek);
			this.Tab2.Controls.Add(this.LabelMFGYear);
			this.Tab2.Controls.Add(this.MFGYear);
			this.Tab2.Controls.Add(this.LabelEDIDVersion);
			this.Tab2.Controls.Add(this.EDIDVersion);
			this.Tab2.Controls.Add(this.LabelChecksum);
			this.Tab2.Controls.Add(this.Checksum);
			this.Tab2.Location = new System.Drawing.Point(4, 22);
			this.Tab2.Name = "Tab2";
			this.Tab2.Padding = new System.Windows.Forms.Padding(3);
			this.Tab2.Size = new System.Drawing.Size(450, 414);
			this.Tab2.TabIndex = 1;
			this.Tab2.Text = "Header";
			// 
			// LabelHeader
			// 
			this.LabelHeader.AutoSize = true;
			this.LabelHeader.Location = new System.Drawing.Point(12, 12);
			this.LabelHeader.Name = "LabelHeader";
			this.LabelHeader.Size = new System.Drawing.Size(48, 13);
			this.LabelHeader.TabIndex = 0;
			this.LabelHeader.Text = "Header";
			// 
			// HeaderPF
			// 
			this.HeaderPF.AutoSize = true;
			this.HeaderPF.Location = new System.Drawing.Point(120, 12);
			this.HeaderPF.Name = "HeaderPF";
			this.HeaderPF.Size = new System.Drawing.Size(0, 13);
			this.HeaderPF.TabIndex = 1;
			this.HeaderPF.Text = "";
			// 
			// LabelMFGName
			// 
			this.LabelMFGName.AutoSize = true;
			this.LabelMFGName.Location = new System.Drawing.Point(12, 36);
			this.LabelMFGName.Name = "LabelMFGName";
			this.LabelMFGName.Size = new System.Drawing.Size(96, 13);
			this.LabelMFGName.TabIndex = 2;
			this.LabelMFGName.Text = "Manufacturer";
			// 
			// MFGName
			// 
			this.MFGName.AutoSize = true;
			this.MFGName.Location = new System.Drawing.Point(120, 36);
			this.MFGName.Name = "MFGName";
			this.MFGName.Size = new System.Drawing.Size(0, 13);
			this.MFGName.TabIndex = 3;
			this.MFGName.Text = "";
			// 
			// LabelModel
			// 
			this.LabelModel.AutoSize = true;
			this.LabelModel.Location = new System.Drawing.Point(12, 60);
			this.LabelModel.Name = "LabelModel";
			this.LabelModel.Size = new System.Drawing.Size(40, 13);
			this.LabelModel.TabIndex = 4;
			this.LabelModel.Text = "Model";
			// 
			// Model
			// 
			this.Model.AutoSize = true;
			this.Model.Location = new System.Drawing.Point(120, 60);
			this.Model.Name = "Model";
			this.Model.Size = new System.Drawing.Size(0, 13);
			this.Model.TabIndex = 5;
			this.Model.Text = "";
			// 
			// LabelSN
			// 
			this.LabelSN.AutoSize = true;
			this.LabelSN.Location = new System.Drawing.Point(12, 84);
			this.LabelSN.Name = "LabelSN";
			this.LabelSN.Size = new System.Drawing.Size(64, 13);
			this.LabelSN.TabIndex = 6;
			this.LabelSN.Text = "Serial #";
			// 
			// SN
			// 
			this.SN.AutoSize = true;
			this.SN.Location = new System.Drawing.Point(120, 84);
			this.SN.Name = "SN";
			this.SN.Size = new System.Drawing.Size(0, 13);
			this.SN.TabIndex = 7;
			this.SN.Text = "";
			// 
			// LabelMFGWeek
			// 
			this.LabelMFGWeek.AutoSize = true;
			this.LabelMFGWeek.Location = new System.Drawing.Point(12, 108);
			this.LabelMFGWeek.Name = "LabelMFGWeek";
			this.LabelMFGWeek.Size = new System.Drawing.Size(32, 13);
			this.LabelMFGWeek.TabIndex = 8;
			this.LabelMFGWeek.Text = "Week";
			// 
			// MFGWeek
			// 
			this.MFGWeek.AutoSize = true;
			this.MFGWeek.Location = new System.Drawing.Point(120, 108);
			this.MFGWeek.Name = "MFGWeek";
			this.MFGWeek.Size = new System.Drawing.Size(0, 13);
			this.MFGWeek.TabIndex = 9;
			this.MFGWeek.Text = "";
			// 
			// LabelMFGYear
			// 
			this.LabelMFGYear.AutoSize = true;
			this.LabelMFGYear.Location = new System.Drawing.Point(12, 132);
			this.LabelMFGYear.Name = "LabelMFGYear";
			this.LabelMFGYear.Size = new System.Drawing.Size(32, 13);
			this.LabelMFGYear.TabIndex = 10;
			this.LabelMFGYear.Text = "Year";
			// 
			// MFGYear
			// 
			this.MFGYear.AutoSize = true;
			this.MFGYear.Location = new System.Drawing.Point(120, 132);
			this.MFGYear.Name = "MFGYear";
			this.MFGYear.Size = new System.Drawing.Size(0, 13);
			this.MFGYear.TabIndex = 11;
			this.MFGYear.Text = "";
			// 
			// LabelEDIDVersion
			// 
			this.LabelEDIDVersion.AutoSize = true;
			this.LabelEDIDVersion.Location = new System.Drawing.Point(12, 156);
			this.LabelEDIDVersion.Name = "LabelEDIDVersion";
			this.LabelEDIDVersion.Size = new System.Drawing.Size(96, 13);
			this.LabelEDIDVersion.TabIndex = 12;
			this.LabelEDIDVersion.Text = "EDID Version";
			// 
			// EDIDVersion
			// 
			this.EDIDVersion.AutoSize = true;
			this.EDIDVersion.Location = new System.Drawing.Point(120, 156);
			this.EDIDVersion.Name = "EDIDVersion";
			this.EDIDVersion.Size = new System.Drawing.Size(0, 13);
			this.EDIDVersion.TabIndex = 13;
			this.EDIDVersion.Text = "";
			// 
			// LabelChecksum
			// 
			this.LabelChecksum.AutoSize = true;
			this.LabelChecksum.Location = new System.Drawing.Point(12, 180);
			this.LabelChecksum.Name = "LabelChecksum";
			this.LabelChecksum.Size = new System.Drawing.Size(64, 13);
			this.LabelChecksum.TabIndex = 14;
			this.LabelChecksum.Text = "Checksum";
			// 
			// Checksum
			// 
			this.Checksum.AutoSize = true;
			this.Checksum.Location = new System.Drawing.Point(120, 180);
			this.Checksum.Name = "Checksum";
			this.Checksum.Size = new System.Drawing.Size(0, 13);
			this.Checksum.TabIndex = 15;
			this.Checksum.Text = "";
			// 
			// Tab3
			// 
			this.Tab3.Controls.Add(this.LabelEstTimingList);
			this.Tab3.Controls.Add(this.EstTimingList);
			this.Tab3.Controls.Add(this.LabelInterface);
			this.Tab3.Controls.Add(this.Interface);
			this.Tab3.Controls.Add(this.AnalogList);
			this.Tab3.Controls.Add(this.LabelSize);
			this.Tab3.Controls.Add(this.ImageSize);
			this.Tab3.Controls.Add(this.LabelGamma);
			this.Tab3.Controls.Add(this.Gamma);
			this.Tab3.Controls.Add(this.LabelColorType);
			this.Tab3.Controls.Add(this.ColorType);
			this.Tab3.Controls.Add(this.LabelColorDepth);
			this.Tab3.Controls.Add(this.ColorDepth);
			this.Tab3.Controls.Add(this.LabelDPMS);
			this.Tab3.Controls.Add(this.DPMSList);
			this.Tab3.Controls.Add(this.ColorEncoding);
			this.Tab3.Location = new System.Drawing.Point(4, 22);
			this.Tab3.Name = "Tab3";
			this.Tab3.Padding = new System.Windows.Forms.Padding(3);
			this.Tab3.Size = new System.Drawing.Size(450, 414);
			this.Tab3.TabIndex = 2;
			this.Tab3.Text = "Features";
			// 
			// LabelEstTimingList
			// 
			this.LabelEstTimingList.AutoSize = true;
			this.LabelEstTimingList.Location = new System.Drawing.Point(6, 8);
			this.LabelEstTimingList.Name = "LabelEstTimingList";
			this.LabelEstTimingList.Size = new System.Drawing.Size(152, 13);
			this.LabelEstTimingList.TabIndex = 0;
			this.LabelEstTimingList.Text = "Established Timings";
			// 
			// EstTimingList
			// 
			this.EstTimingList.FormattingEnabled = true;
			this.EstTimingList.Items.AddRange(new object[] {
				"720x400@70",
				"720x400@88",
				"640x480@60",
				"640x480@67",
				"640x480@72",
				"640x480@75",
				"800x600@56",
				"800x600@60",
				"800x600@72",
				"800x600@75",
				"832x624@75",
				"1024x768@87i",
				"1024x768@60",
				"1024x768@70",
				"1024x768@75",
				"1280x1024@75",
				"1152x870@75"});
			this.EstTimingList.Location = new System.Drawing.Point(6, 26);
			this.EstTimingList.Name = "EstTimingList";
			this.EstTimingList.Size = new System.Drawing.Size(150, 260);
			this.EstTimingList.TabIndex = 1;
			// 
			// LabelInterface
			// 
			this.LabelInterface.AutoSize = true;
			this.LabelInterface.Location = new System.Drawing.Point(170, 8);
			this.LabelInterface.Name = "LabelInterface";
			this.LabelInterface.Size = new System.Drawing.Size(72, 13);
			this.LabelInterface.TabIndex = 2;
			this.LabelInterface.Text = "Interface";
			// 
			// Interface
			// 
			this.Interface.AutoSize = true;
			this.Interface.Location = new System.Drawing.Point(234, 8);
			this.Interface.Name = "Interface";
			this.Interface.Size = new System.Drawing.Size(0, 13);
			this.Interface.TabIndex = 3;
			this.Interface.Text = "";
			// 
			// AnalogList
			// 
			this.AnalogList.FormattingEnabled = true;
			this.AnalogList.Items.AddRange(new object[] {
				"Blnk=Blk",
				"Sep Sync",
				"Comp Sync",
				"Sync on G",
				"Serration"});
			this.AnalogList.Location = new System.Drawing.Point(170, 26);
			this.AnalogList.Name = "AnalogList";
			this.AnalogList.Size = new System.Drawing.Size(130, 84);
			this.AnalogList.TabIndex = 4;
			// 
			// LabelSize
			// 
			this.LabelSize.AutoSize = true;
			this.LabelSize.Location = new System.Drawing.Point(170, 122);
			this.LabelSize.Name = "LabelSize";
			this.LabelSize.Size = new System.Drawing.Size(32, 13);
			this.LabelSize.TabIndex = 5;
			this.LabelSize.Text = "Size";
			// 
			// ImageSize
			// 
			this.ImageSize.AutoSize = true;
			this.ImageSize.Location = new System.Drawing.Point(234, 122);
			this.ImageSize.Name = "ImageSize";
			this.ImageSize.Size = new System.Drawing.Size(0, 13);
			this.ImageSize.TabIndex = 6;
			this.ImageSize.Text = "";
			// 
			// LabelGamma
			// 
			this.LabelGamma.AutoSize = true;
			this.LabelGamma.Location = new System.Drawing.Point(170, 144);
			this.LabelGamma.Name = "LabelGamma";
			this.LabelGamma.Size = new System.Drawing.Size(40, 13);
			this.LabelGamma.TabIndex = 7;
			this.LabelGamma.Text = "Gamma";
			// 
			// Gamma
			// 
			this.Gamma.AutoSize = true;
			this.Gamma.Location = new System.Drawing.Point(234, 144);
			this.Gamma.Name = "Gamma";
			this.Gamma.Size = new System.Drawing.Size(0, 13);
			this.Gamma.TabIndex = 8;
			this.Gamma.Text = "";
			// 
			// LabelColorType
			// 
			this.LabelColorType.AutoSize = true;
			this.LabelColorType.Location = new System.Drawing.Point(170, 166);
			this.LabelColorType.Name = "LabelColorType";
			this.LabelColorType.Size = new System.Drawing.Size(32, 13);
			this.LabelColorType.TabIndex = 9;
			this.LabelColorType.Text = "Type";
			// 
			// ColorType
			// 
			this.ColorType.AutoSize = true;
			this.ColorType.Location = new System.Drawing.Point(234, 166);
			this.ColorType.Name = "ColorType";
			this.ColorType.Size = new System.Drawing.Size(0, 13);
			this.ColorType.TabIndex = 10;
			this.ColorType.Text = "";
			// 
			// LabelColorDepth
			// 
			this.LabelColorDepth.AutoSize = true;
			this.LabelColorDepth.Location = new System.Drawing.Point(170, 188);
			this.LabelColorDepth.Name = "LabelColorDepth";
			this.LabelColorDepth.Size = new System.Drawing.Size(40, 13);
			this.LabelColorDepth.TabIndex = 11;
			this.LabelColorDepth.Text = "Depth";
			// 
			// ColorDepth
			// 
			this.ColorDepth.AutoSize = true;
			this.ColorDepth.Location = new System.Drawing.Point(234, 188);
			this.ColorDepth.Name = "ColorDepth";
			this.ColorDepth.Size = new System.Drawing.Size(0, 13);
			this.ColorDepth.TabIndex = 12;
			this.ColorDepth.Text = "";
			// 
			// LabelDPMS
			// 
			this.LabelDPMS.AutoSize = true;
			this.LabelDPMS.Location = new System.Drawing.Point(322, 8);
			this.LabelDPMS.Name = "LabelDPMS";
			this.LabelDPMS.Size = new System.Drawing.Size(32, 13);
			this.LabelDPMS.TabIndex = 13;
			this.LabelDPMS.Text = "DPMS";
			// 
			// DPMSList
			// 
			this.DPMSList.FormattingEnabled = true;
			this.DPMSList.Items.AddRange(new object[] {
				"Standby",
				"Suspend",
				"Active Off"});
			this.DPMSList.Location = new System.Drawing.Point(322, 26);
			this.DPMSList.Name = "DPMSList";
			this.DPMSList.Size = new System.Drawing.Size(120, 52);
			this.DPMSList.TabIndex = 14;
			// 
			// ColorEncoding
			// 
			this.ColorEncoding.FormattingEnabled = true;
			this.ColorEncoding.Items.AddRange(new object[] {
				"RGB 4:4:4",
				"YCrCb 4:4:4",
				"YCrCb 4:2:2"});
			this.ColorEncoding.Location = new System.Drawing.Point(322, 92);
			this.ColorEncoding.Name = "ColorEncoding";
			this.ColorEncoding.Size = new System.Drawing.Size(120, 52);
			this.ColorEncoding.TabIndex = 15;
			// 
			// Tab4
			// 
			this.Tab4.Controls.Add(this.LabelAN);
			this.Tab4.Controls.Add(this.AN);
			this.Tab4.Controls.Add(this.LabelAKSV);
			this.Tab4.Controls.Add(this.AKSV);
			this.Tab4.Controls.Add(this.LabelBKSV);
			this.Tab4.Controls.Add(this.BKSV);
			this.Tab4.Controls.Add(this.LabelBCAPS);
			this.Tab4.Controls.Add(this.BCAPS);
			this.Tab4.Controls.Add(this.LabelTXRi);
			this.Tab4.Controls.Add(this.TXRi);
			this.Tab4.Controls.Add(this.LabelRXRi);
			this.Tab4.Controls.Add(this.RXRi);
			this.Tab4.Controls.Add(this.LabelHDCPDetect);
			this.Tab4.Controls.Add(this.HDCPPF);
			this.Tab4.Controls.Add(this.HDCPSuccess);
			this.Tab4.Controls.Add(this.HDCPFailure);
			this.Tab4.Controls.Add(this.Node0_);
			this.Tab4.Controls.Add(this.Node1_);
			this.Tab4.Controls.Add(this.SystemLogClearButton1);
			this.Tab4.Location = new System.Drawing.Point(4, 22);
			this.Tab4.Name = "Tab4";
			this.Tab4.Padding = new System.Windows.Forms.Padding(3);
			this.Tab4.Size = new System.Drawing.Size(450, 414);
			this.Tab4.TabIndex = 3;
			this.Tab4.Text = "HDCP";
			// 
			// LabelAN
			// 
			this.LabelAN.AutoSize = true;
			this.LabelAN.Location = new System.Drawing.Point(12, 12);
			this.LabelAN.Name = "LabelAN";
			this.LabelAN.Size = new System.Drawing.Size(16, 13);
			this.LabelAN.TabIndex = 0;
			this.LabelAN.Text = "An";
			// 
			// AN
			// 
			this.AN.AutoSize = true;
			this.AN.Location = new System.Drawing.Point(100, 12);
			this.AN.Name = "AN";
			this.AN.Size = new System.Drawing.Size(0, 13);
			this.AN.TabIndex = 1;
			this.AN.Text = "";
			// 
			// LabelAKSV
			// 
			this.LabelAKSV.AutoSize = true;
			this.LabelAKSV.Location = new System.Drawing.Point(12, 36);
			this.LabelAKSV.Name = "LabelAKSV";
			this.LabelAKSV.Size = new System.Drawing.Size(32, 13);
			this.LabelAKSV.TabIndex = 2;
			this.LabelAKSV.Text = "Aksv";
			// 
			// AKSV
			// 
			this.AKSV.AutoSize = true;
			this.AKSV.Location = new System.Drawing.Point(100, 36);
			this.AKSV.Name = "AKSV";
			this.AKSV.Size = new System.Drawing.Size(0, 13);
			this.AKSV.TabIndex = 3;
			this.AKSV.Text = "";
			// 
			// LabelBKSV
			// 
			this.LabelBKSV.AutoSize = true;
			this.LabelBKSV.Location = new System.Drawing.Point(12, 60);
			this.LabelBKSV.Name = "LabelBKSV";
			this.LabelBKSV.Size = new System.Drawing.Size(32, 13);
			this.LabelBKSV.TabIndex = 4;
			this.LabelBKSV.Text = "Bksv";
			// 
			// BKSV
			// 
			this.BKSV.AutoSize = true;
			this.BKSV.Location = new System.Drawing.Point(100, 60);
			this.BKSV.Name = "BKSV";
			this.BKSV.Size = new System.Drawing.Size(0, 13);
			this.BKSV.TabIndex = 5;
			this.BKSV.Text = "";
			// 
			// LabelBCAPS
			// 
			this.LabelBCAPS.AutoSize = true;
			this.LabelBCAPS.Location = new System.Drawing.Point(12, 84);
			this.LabelBCAPS.Name = "LabelBCAPS";
			this.LabelBCAPS.Size = new System.Drawing.Size(40, 13);
			this.LabelBCAPS.TabIndex = 6;
			this.LabelBCAPS.Text = "Bcaps";
			// 
			// BCAPS
			// 
			this.BCAPS.AutoSize = true;
			this.BCAPS.Location = new System.Drawing.Point(100, 84);
			this.BCAPS.Name = "BCAPS";
			this.BCAPS.Size = new System.Drawing.Size(0, 13);
			this.BCAPS.TabIndex = 7;
			this.BCAPS.Text = "";
			// 
			// LabelTXRi
			// 
			this.LabelTXRi.AutoSize = true;
			this.LabelTXRi.Location = new System.Drawing.Point(12, 108);
			this.LabelTXRi.Name = "LabelTXRi";
			this.LabelTXRi.Size = new System.Drawing.Size(40, 13);
			this.LabelTXRi.TabIndex = 8;
			this.LabelTXRi.Text = "Tx Ri";
			// 
			// TXRi
			// 
			this.TXRi.AutoSize = true;
			this.TXRi.Location = new System.Drawing.Point(100, 108);
			this.TXRi.Name = "TXRi";
			this.TXRi.Size = new System.Drawing.Size(0, 13);
			this.TXRi.TabIndex = 9;
			this.TXRi.Text = "";
			// 
			// LabelRXRi
			// 
			this.LabelRXRi.AutoSize = true;
			this.LabelRXRi.Location = new System.Drawing.Point(12, 132);
			this.LabelRXRi.Name = "LabelRXRi";
			this.LabelRXRi.Size = new System.Drawing.Size(40, 13);
			this.LabelRXRi.TabIndex = 10;
			this.LabelRXRi.Text = "Rx Ri";
			// 
			// RXRi
			// 
			this.RXRi.AutoSize = true;
			this.RXRi.Location = new System.Drawing.Point(100, 132);
			this.RXRi.Name = "RXRi";
			this.RXRi.Size = new System.Drawing.Size(0, 13);
			this.RXRi.TabIndex = 11;
			this.RXRi.Text = "";
			// 
			// LabelHDCPDetect
			// 
			this.LabelHDCPDetect.AutoSize = true;
			this.LabelHDCPDetect.Location = new System.Drawing.Point(12, 160);
			this.LabelHDCPDetect.Name = "LabelHDCPDetect";
			this.LabelHDCPDetect.Size = new System.Drawing.Size(88, 13);
			this.LabelHDCPDetect.TabIndex = 12;
			this.LabelHDCPDetect.Text = "HDCP Detect";
			// 
			// HDCPPF
			// 
			this.HDCPPF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.HDCPPF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.HDCPPF.Location = new System.Drawing.Point(100, 156);
			this.HDCPPF.Name = "HDCPPF";
			this.HDCPPF.Size = new System.Drawing.Size(50, 20);
			this.HDCPPF.TabIndex = 13;
			this.HDCPPF.Text = "";
			// 
			// HDCPSuccess
			// 
			this.HDCPSuccess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.HDCPSuccess.ForeColor = System.Drawing.Color.DarkGreen;
			this.HDCPSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.HDCPSuccess.Location = new System.Drawing.Point(156, 156);
			this.HDCPSuccess.Name = "HDCPSuccess";
			this.HDCPSuccess.Size = new System.Drawing.Size(50, 20);
			this.HDCPSuccess.TabIndex = 14;
			this.HDCPSuccess.Text = "";
			// 
			// HDCPFailure
			// 
			this.HDCPFailure.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.HDCPFailure.ForeColor = System.Drawing.Color.DarkRed;
			this.HDCPFailure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.HDCPFailure.Location = new System.Drawing.Point(212, 156);
			this.HDCPFailure.Name = "HDCPFailure";
			this.HDCPFailure.Size = new System.Drawing.Size(50, 20);
			this.HDCPFailure.TabIndex = 15;
			this.HDCPFailure.Text = "";
			// 
			// Node0_
			// 
			this.Node0_.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Node0_.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Node0_.Location = new System.Drawing.Point(268, 156);
			this.Node0_.Name = "Node0_";
			this.Node0_.Size = new System.Drawing.Size(84, 20);
			this.Node0_.TabIndex = 16;
			this.Node0_.Text = "";
			// 
			// Node1_
			// 
			this.Node1_.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Node1_.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Node1_.Location = new System.Drawing.Point(358, 156);
			this.Node1_.Name = "Node1_";
			this.Node1_.Size = new System.Drawing.Size(84, 20);
			this.Node1_.TabIndex = 17;
			this.Node1_.Text = "";
			// 
			// SystemLogClearButton1
			// 
			this.SystemLogClearButton1.Location = new System.Drawing.Point(12, 190);
			this.SystemLogClearButton1.Name = "SystemLogClearButton1";
			this.SystemLogClearButton1.Size = new System.Drawing.Size(75, 24);
			this.SystemLogClearButton1.TabIndex = 18;
			this.SystemLogClearButton1.Text = "Clear";
			this.SystemLogClearButton1.Click += new System.EventHandler(this.SystemLogClearButton_Click);
			// 
			// SystemGroup
			// 
			this.SystemGroup.Controls.Add(this.SystemLog);
			this.SystemGroup.Controls.Add(this.SystemLogClearButton);
			this.SystemGroup.Location = new System.Drawing.Point(8, 560);
			this.SystemGroup.Margin = new System.Windows.Forms.Padding(3, 3, 3, 30);
			this.SystemGroup.Name = "SystemGroup";
			this.SystemGroup.Size = new System.Drawing.Size(568, 170);
			this.SystemGroup.TabIndex = 9;
			this.SystemGroup.TabStop = false;
			this.SystemGroup.Text = "System Log";
			// 
			// SystemLog
			// 
			this.SystemLog.Location = new System.Drawing.Point(8, 18);
			this.SystemLog.Name = "SystemLog";
			this.SystemLog.Size = new System.Drawing.Size(552, 114);
			this.SystemLog.TabIndex = 0;
			this.SystemLog.Text = "";
			// 
			// SystemLogClearButton
			// 
			this.SystemLogClearButton.Location = new System.Drawing.Point(8, 138);
			this.SystemLogClearButton.Name = "SystemLogClearButton";
			this.SystemLogClearButton.Size = new System.Drawing.Size(75, 24);
			this.SystemLogClearButton.TabIndex = 1;
			this.SystemLogClearButton.Text = "Clear";
			this.SystemLogClearButton.Click += new System.EventHandler(this.SystemLogClearButton_Click);
			// 
			// ControlsGroup
			// 
			this.ControlsGroup.Controls.Add(this.GetInputReportButton);
			this.ControlsGroup.Controls.Add(this.LabelTimerInterval);
			this.ControlsGroup.Controls.Add(this.TimerInterval);
			this.ControlsGroup.Controls.Add(this.LabelOutputEnabled);
			this.ControlsGroup.Controls.Add(this.OutputEnabled);
			this.ControlsGroup.Controls.Add(this.VRef);
			this.ControlsGroup.Location = new System.Drawing.Point(584, 560);
			this.ControlsGroup.Margin = new System.Windows.Forms.Padding(3, 3, 3, 30);
			this.ControlsGroup.Name = "ControlsGroup";
			this.ControlsGroup.Size = new System.Drawing.Size(292, 170);
			this.ControlsGroup.TabIndex = 10;
			this.ControlsGroup.TabStop = false;
			this.ControlsGroup.Text = "Debug";
			// 
			// GetInputReportButton
			// 
			this.GetInputReportButton.Location = new System.Drawing.Point(10, 20);
			this.GetInputReportButton.Name = "GetInputReportButton";
			this.GetInputReportButton.Size = new System.Drawing.Size(130, 24);
			this.GetInputReportButton.TabIndex = 0;
			this.GetInputReportButton.Text = "Get Input Report";
			this.GetInputReportButton.Click += new System.EventHandler(this.GetInputReportButton_Click);
			// 
			// LabelTimerInterval
			// 
			this.LabelTimerInterval.AutoSize = true;
			this.LabelTimerInterval.Location = new System.Drawing.Point(10, 58);
			this.LabelTimerInterval.Name = "LabelTimerInterval";
			this.LabelTimerInterval.Size = new System.Drawing.Size(80, 13);
			this.LabelTimerInterval.TabIndex = 1;
			this.LabelTimerInterval.Text = "Timer (ms)";
			// 
			// TimerInterval
			// 
			this.TimerInterval.Increment = new decimal(new int[] {
				10,
				0,
				0,
				0});
			this.TimerInterval.Location = new System.Drawing.Point(100, 55);
			this.TimerInterval.Maximum = new decimal(new int[] {
				5000,
				0,
				0,
				0});
			this.TimerInterval.Minimum = new decimal(new int[] {
				10,
				0,
				0,
				0});
			this.TimerInterval.Name = "TimerInterval";
			this.TimerInterval.Size = new System.Drawing.Size(70, 20);
			this.TimerInterval.TabIndex = 2;
			this.TimerInterval.Value = new decimal(new int[] {
				100,
				0,
				0,
				0});
			this.TimerInterval.ValueChanged += new System.EventHandler(this.TimerInterval_ValueChanged);
			// 
			// LabelOutputEnabled
			// 
			this.LabelOutputEnabled.AutoSize = true;
			this.LabelOutputEnabled.Location = new System.Drawing.Point(10, 88);
			this.LabelOutputEnabled.Name = "LabelOutputEnabled";
			this.LabelOutputEnabled.Size = new System.Drawing.Size(80, 13);
			this.LabelOutputEnabled.TabIndex = 3;
			this.LabelOutputEnabled.Text = "Log Output";
			// 
			// OutputEnabled
			// 
			this.OutputEnabled.Location = new System.Drawing.Point(100, 87);
			this.OutputEnabled.Name = "OutputEnabled";
			this.OutputEnabled.Size = new System.Drawing.Size(15, 15);
			this.OutputEnabled.TabIndex = 4;
			this.OutputEnabled.Click += new System.EventHandler(this.OutputEnabled_Click);
			// 
			// VRef
			// 
			this.VRef.AutoSize = true;
			this.VRef.Location = new System.Drawing.Point(10, 114);
			this.VRef.Name = "VRef";
			this.VRef.Size = new System.Drawing.Size(70, 17);
			this.VRef.TabIndex = 5;
			this.VRef.Text = "3.3V Ref";
			// 
			// timer1
			// 
			this.timer1.Interval = 100;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// LEDImageList
			// 
			this.LEDImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.LEDImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.LEDImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.LEDImageList.Images.Add(GUI.Resource1.GREEN_LED_OFF);
			this.LEDImageList.Images.Add(GUI.Resource1.GREEN_LED_ON);
			this.LEDImageList.Images.Add(GUI.Resource1.RED_LED_OFF);
			this.LEDImageList.Images.Add(GUI.Resource1.RED_LED_ON);
			this.LEDImageList.Images.Add(GUI.Resource1.GREEN_LED_OFF);
			this.LEDImageList.Images.Add(GUI.Resource1.GREEN_LED_ON);
			// 
			// PBImageList
			// 
			this.PBImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PBImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.PBImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.PBImageList.Images.Add(GUI.Resource1.NO_LED);
			this.PBImageList.Images.Add(GUI.Resource1.GREEN_LED_ON);
			this.PBImageList.Images.Add(GUI.Resource1.GREEN_LED_ON);
			this.PBImageList.Images.Add(GUI.Resource1.GREEN_LED_ON);
			// 
			// PowerLedImageList
			// 
			this.PowerLedImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PowerLedImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.PowerLedImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.PowerLedImageList.Images.Add(GUI.Resource1.NO_LED);
			this.PowerLedImageList.Images.Add(GUI.Resource1.USB_CONNECTED);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackgroundImage = GUI.Resource1.Background;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(884, 558);
			this.Controls.Add(this.ToolBar);
			this.Controls.Add(this.StatusStrip);
			this.Controls.Add(this.CompanyLogo);
			this.Controls.Add(this.LabelTITLE);
			this.Controls.Add(this.LabelVERSION);
			this.Controls.Add(this.ControlGroup);
			this.Controls.Add(this.StatusBoxGroup);
			this.Controls.Add(this.ADGroup);
			this.Controls.Add(this.EdidGroup);
			this.Controls.Add(this.SystemGroup);
			this.Controls.Add(this.ControlsGroup);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EMX-HD-AUD";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ToolBar.ResumeLayout(false);
			this.ToolBar.PerformLayout();
			this.StatusStrip.ResumeLayout(false);
			this.StatusStrip.PerformLayout();
			this.ControlGroup.ResumeLayout(false);
			this.ControlGroup.PerformLayout();
			this.StatusBoxGroup.ResumeLayout(false);
			this.StatusBoxGroup.PerformLayout();
			this.ADGroup.ResumeLayout(false);
			this.ADGroup.PerformLayout();
			this.EdidGroup.ResumeLayout(false);
			this.EDIDTabs.ResumeLayout(false);
			this.Tab1.ResumeLayout(false);
			this.Tab1.PerformLayout();
			this.Tab2.ResumeLayout(false);
			this.Tab2.PerformLayout();
			this.Tab3.ResumeLayout(false);
			this.Tab3.PerformLayout();
			this.Tab4.ResumeLayout(false);
			this.Tab4.PerformLayout();
			this.SystemGroup.ResumeLayout(false);
			this.SystemGroup.PerformLayout();
			this.ControlsGroup.ResumeLayout(false);
			this.ControlsGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BinInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimerInterval)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
