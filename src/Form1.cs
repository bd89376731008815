/*
 * Lets the user configure a USB HID device from a Windows form. Command-line words set feature
 * flags before the controls are built. Each change handler puts a command code into byte 1 of the
 * shared OutputReport03 buffer and any payload from byte 2 onward, then sends it to the selected
 * device. The handlers do nothing until USBGetSuccess is true, and they do not send while
 * FormUpdating is set, so values the program writes into controls are not echoed back to the
 * device. Configuration and EDID data move between the device, the BinInfo grid, text .cfg files
 * and raw or XML EDID files; imported EDID is sent in eight 32-byte chunks and then a write
 * command.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SLAB_HID_DEVICE;
using System.Xml;
using System.IO;

namespace GUI
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Passed to USBGetReport when the input report button is clicked.
        /// </summary>
        public const int FIRMWARE_VER = 18;
        /// <summary>
        /// The device name always takes exactly 8 report bytes. KeyPress limits typing to this
        /// length, TextChanged pads to it, and GetDeviceString reads this many characters back.
        /// </summary>
        public const int MAXDEVNAMELENGTH = 8;
        /// <summary>
        /// The serial number takes 10 report bytes and is padded on the left, unlike the device
        /// name.
        /// </summary>
        private const int MAXSERIALNUMBERLENGTH = 10;
        /// <summary>
        /// Count of InputReport01 bytes saved ahead of the EDID in a .cfg file. Both cfg buffers
        /// are therefore 0x20 + 256 = 288 bytes.
        /// </summary>
        private const int CFGDATASIZE = 0x20;
        /// <summary>
        /// Shown in the about box and written as the second line of a .cfg file; reading a file
        /// skips that line without checking it.
        /// </summary>
        String SOFTWARE_VERSION = "V1.4";
        /// <summary>
        /// Set by the DEBUG command-line word. Debug() writes to the log only while this is true
        /// and OutputEnabled is checked.
        /// </summary>
        public bool DebugActive = false; 
        /// <summary>
        /// Set by the ENABLE command-line word.
        /// </summary>
        public bool DebugEnable = false; 
        /// <summary>
        /// Written as the first line of every saved .cfg file. ToolBarOpenButton_Click rejects any
        /// file whose first line differs from it.
        /// </summary>
        String PRODUCT_NAME = "NORBETRA-HD-AUD";
        /// <summary>
        /// Set by the PRO command-line word. When it is set, GetSerialNumber may replace a
        /// placeholder serial with a generated one.
        /// </summary>
        public bool SerialNumberEnable = false;
        /// <summary>
        /// Set by the WRITE command-line word.
        /// </summary>
        public bool HDCPEncryptionEnable = false;
        private System.Windows.Forms.ToolTip ControlGroupToolTip;
        private System.Windows.Forms.ToolTip StatusGroupToolTip;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.RichTextBox SystemLog;
        internal System.Windows.Forms.StatusStrip StatusStrip;
        internal System.Windows.Forms.GroupBox ControlsGroup;
        internal System.Windows.Forms.Label LabelVERSION;
        internal System.Windows.Forms.PictureBox CompanyLogo;
        internal System.Windows.Forms.Label LabelTITLE;
        internal System.Windows.Forms.Button SystemLogClearButton;
        internal System.Windows.Forms.Button GetInputReportButton;
        internal System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NumericUpDown TimerInterval;
        private System.Windows.Forms.Label LabelTimerInterval;
        public System.Windows.Forms.CheckBox OutputEnabled;
        private System.Windows.Forms.ToolStrip ToolBar;
        private System.Windows.Forms.ToolStripButton ToolBarHelpButton;
        public System.Windows.Forms.ToolStripStatusLabel LabelStatusStrip;
        public System.Windows.Forms.ToolStripStatusLabel LabelUSBStatus;
        public System.Windows.Forms.ToolStripStatusLabel LabelUSBError;
        private System.Windows.Forms.ToolStripComboBox DevSelector;
        internal System.Windows.Forms.ToolStripTextBox SerialNumber;
        private System.Windows.Forms.ToolStripButton ToolBarExitButton;
        private System.Windows.Forms.ImageList LEDImageList;
        private System.Windows.Forms.ImageList PowerLedImageList;
        internal System.Windows.Forms.ToolStripMenuItem FactoryDefaultMenuItem;
        internal System.Windows.Forms.ToolStripButton ToolBarOpenButton;
        internal System.Windows.Forms.ToolStripButton ToolBarSaveButton;
        internal System.Windows.Forms.RadioButton Chn2PB;
        internal System.Windows.Forms.RadioButton MultiPB;
        internal System.Windows.Forms.RadioButton BypassPB;
        internal System.Windows.Forms.RadioButton EmulatePB;
        internal System.Windows.Forms.Label Label2ChnPB;
        internal System.Windows.Forms.Label LabelMultiPB;
        internal System.Windows.Forms.Label LabelBypassPB;
        internal System.Windows.Forms.Label LabelEmulatePB;
        private System.Windows.Forms.GroupBox ADGroup;
        internal System.Windows.Forms.Label ADVolts;
        internal System.Windows.Forms.Label ADTemp;
        /// <summary>
        /// EDID grid with 16 data cells per row. Byte n is read from row n / 16, cell n % 16 + 1,
        /// so cell 0 of each row is never read as data.
        /// </summary>
        internal System.Windows.Forms.DataGridView BinInfo;
        private System.Windows.Forms.ToolStripMenuItem ImportEDIDMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportEDIDMenuItem;
        private System.Windows.Forms.GroupBox EdidGroup;
        internal System.Windows.Forms.ToolStripTextBox DeviceName;
        internal System.Windows.Forms.Label ResetSource;
        private System.Windows.Forms.GroupBox ControlGroup;
        internal System.Windows.Forms.Label LabelSrcHPD;
        internal System.Windows.Forms.Label LabelSinkHPD;
        internal System.Windows.Forms.RadioButton SinkHPDLED;
        internal System.Windows.Forms.RadioButton SrcHPDPB;
        internal System.Windows.Forms.Label Source5V;
        internal System.Windows.Forms.Label LabelAudioBypassPB;
        internal System.Windows.Forms.RadioButton AudioBypassPB;
        private System.Windows.Forms.Label LabelSrc5V;
        private System.Windows.Forms.Label LabelADVolts;
        private System.Windows.Forms.Label LabelTemp;
        public System.Windows.Forms.CheckBox Encryption;
        private System.Windows.Forms.Label LabelEncryption;
        private System.Windows.Forms.Label LabelOutputEnabled;
        private System.Windows.Forms.Label LabelRST;
        internal System.Windows.Forms.Label Node1;
        internal System.Windows.Forms.Label Node0;
        internal System.Windows.Forms.RadioButton HDMIMutePB;
        internal System.Windows.Forms.Label LabelHDMIMuteButton;
        internal System.Windows.Forms.RadioButton LRTOSMutePB;
        internal System.Windows.Forms.Label LabelLRTOSMuteButton;
        private System.Windows.Forms.Label MFGName;
        private System.Windows.Forms.Label HeaderPF;
        private System.Windows.Forms.Label LabelHeader;
        private System.Windows.Forms.Label LabelMFGName;
        private System.Windows.Forms.Label LabelModel;
        private System.Windows.Forms.Label Model;
        private System.Windows.Forms.Label LabelSN;
        private System.Windows.Forms.Label SN;
        private System.Windows.Forms.Label LabelMFGWeek;
        private System.Windows.Forms.Label MFGWeek;
        private System.Windows.Forms.Label LabelMFGYear;
        private System.Windows.Forms.Label MFGYear;
        private System.Windows.Forms.Label LabelEDIDVersion;
        private System.Windows.Forms.Label EDIDVersion;
        private System.Windows.Forms.Label LabelChecksum;
        private System.Windows.Forms.Label Checksum;
        private System.Windows.Forms.GroupBox SystemGroup;
        private System.Windows.Forms.CheckedListBox EstTimingList;
        private System.Windows.Forms.Label LabelEstTimingList;
        private System.Windows.Forms.Label LabelInterface;
        private System.Windows.Forms.Label Interface;
        private System.Windows.Forms.CheckedListBox AnalogList;
        private System.Windows.Forms.TabControl EDIDTabs;
        private System.Windows.Forms.TabPage Tab2;
        private System.Windows.Forms.TabPage Tab3;
        private System.Windows.Forms.TabPage Tab1;
        private System.Windows.Forms.Label ImageSize;
        private System.Windows.Forms.Label LabelSize;
        private System.Windows.Forms.CheckedListBox DPMSList;
        private System.Windows.Forms.Label LabelDPMS;
        private System.Windows.Forms.CheckedListBox ColorEncoding;
        private System.Windows.Forms.Label LabelColorType;
        private System.Windows.Forms.Label ColorType;
        private System.Windows.Forms.Label Gamma;
        private System.Windows.Forms.Label LabelGamma;
        private System.Windows.Forms.Label LabelColorDepth;
        private System.Windows.Forms.Label ColorDepth;
        private System.Windows.Forms.GroupBox StatusBoxGroup;
        internal System.Windows.Forms.Label LabelVideoInputStatus;
        internal System.Windows.Forms.RadioButton NoVideoLED;
        internal System.Windows.Forms.Label LabelNoVideo;
        internal System.Windows.Forms.RadioButton NOHDCPVideoLED;
        internal System.Windows.Forms.Label LabelNoHDCPVideo;
        internal System.Windows.Forms.RadioButton HDCPVideoLED;
        internal System.Windows.Forms.Label LabelHDCPVideo;
        internal System.Windows.Forms.RadioButton MultiLED;
        internal System.Windows.Forms.Label LabelMultiLED;
        internal System.Windows.Forms.RadioButton CHN2LED;
        internal System.Windows.Forms.Label Label2CHNLED;
        internal System.Windows.Forms.Label LabelAudioInputStatus;
        internal System.Windows.Forms.RadioButton NoAudioLED;
        internal System.Windows.Forms.Label LabelNoAudio;
        internal System.Windows.Forms.Label LabelVideoOutput;
        internal System.Windows.Forms.Label LabelMisc;
        internal System.Windows.Forms.Label LabelAudioEDID;
        internal System.Windows.Forms.Label LabelVideoEDID;
        internal System.Windows.Forms.RadioButton LearnEDIDPB;
        internal System.Windows.Forms.Label LabelLearnEDIDPB;
        private System.Windows.Forms.ImageList PBImageList;
        internal System.Windows.Forms.ToolStripDropDownButton ToolBarToolsButton;
        internal System.Windows.Forms.ToolStripMenuItem writeEDIDToolStripMenuItem;
        internal System.Windows.Forms.RadioButton InputHDCPEnable;
        internal System.Windows.Forms.Label LabelInputHDCPEnableButton;
        internal System.Windows.Forms.ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private System.Windows.Forms.TabPage Tab4;
        private System.Windows.Forms.Label LabelTXRi;
        private System.Windows.Forms.Label LabelAKSV;
        private System.Windows.Forms.Label LabelBKSV;
        private System.Windows.Forms.Label LabelAN;
        private System.Windows.Forms.Label LabelRXRi;
        internal System.Windows.Forms.Label RXRi;
        internal System.Windows.Forms.Label AKSV;
        internal System.Windows.Forms.Label TXRi;
        internal System.Windows.Forms.Label BKSV;
        internal System.Windows.Forms.Label AN;
        internal System.Windows.Forms.Label HDCPPF;
        private System.Windows.Forms.Label LabelBCAPS;
        internal System.Windows.Forms.Label BCAPS;
        private System.Windows.Forms.Label LabelNode0;
        private System.Windows.Forms.Label LabelNode1;
        internal System.Windows.Forms.Label Node1_;
        internal System.Windows.Forms.Label Node0_;
        internal System.Windows.Forms.Label LabelSinkHPDEnableButton;
        internal System.Windows.Forms.RadioButton SinkHPDEnable;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        internal System.Windows.Forms.Button SystemLogClearButton1;
        internal System.Windows.Forms.Label LabelHDCPDetect;
        internal System.Windows.Forms.Label HDCPFailure;
        internal System.Windows.Forms.Label HDCPSuccess;
        public System.Windows.Forms.CheckBox VRef;
        internal System.Windows.Forms.Label LabelMuteAudio;
        /// <summary>
        /// Each argument is upper-cased before it is compared, so "debug" and "Debug" both match.
        /// An argument that matches none of the four words is ignored, and several words can be
        /// combined. The flags are set before InitializeComponent runs.
        /// </summary>
        public Form1(string[] args)
        {
            foreach (string _arg in args)
            {
                if (_arg.ToUpper() == "DEBUG")
                {
                    DebugActive = true;
                }
                else if (_arg.ToUpper() == "ENABLE")
                {
                    this.DebugEnable = true;
                }
                else if (_arg.ToUpper() == "PRO")
                {
                    this.SerialNumberEnable = true;
                }
                else if (_arg.ToUpper() == "WRITE")
                {
                    this.HDCPEncryptionEnable = true;
                }
            }
            InitializeComponent();
            
        }
        /// <summary>
        /// Releases the USB device when the window closes.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            USBClass.USBCloseDevice();
        }

        #region Menu Items Events


        /// <summary>
        /// Each edit sends the whole name, not just the changed character. For example, "TV" is
        /// padded to "TV" plus six spaces, and those 8 bytes go to OutputReport03[2..9]. If the
        /// text is longer than 8, as after a paste, only the first 8 characters are sent.
        /// </summary>
        private void DeviceName_TextChanged(object sender, EventArgs e)
        {
            if (USBClass.USBGetSuccess == false) return;
            if (USBClass.FormUpdating == false)
            {
                DeviceName.BackColor = System.Drawing.SystemColors.Window;
                String _DeviceName = DeviceName.Text.PadRight(MAXDEVNAMELENGTH, ' ');
                for (int _i = 0; _i < MAXDEVNAMELENGTH; _i++)
                {
                    // Each char is cast to a byte, so only its low 8 bits reach the device.
                    USBClass.OutputReport03[(_i + 2)] = (byte)_DeviceName[_i];
                };
                // Byte 1 tells the device which field the payload updates. It is set after the
                // payload and before the send.
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.DEVICE_NAME_UPDATE;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        /// <summary>
        /// Once the text holds 8 characters, every key except backspace (char 8) is swallowed and
        /// the box turns red. The colour goes back to normal on the next accepted key or when focus
        /// leaves.
        /// </summary>
        private void DeviceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((DeviceName.Text.Length >= MAXDEVNAMELENGTH) && (e.KeyChar != 8))
            {
                e.Handled = true;
                DeviceName.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                e.Handled = false;
                DeviceName.BackColor = System.Drawing.SystemColors.Window;
            }
        }
        private void DeviceName_Leave(object sender, EventArgs e)
        {
            DeviceName.BackColor = System.Drawing.SystemColors.Window;
        }
        /// <summary>
        /// Selects all the text so that typing replaces the serial number rather than appending to
        /// it.
        /// </summary>
        private void SerialNumber_Click(object sender, EventArgs e)
        {
            SerialNumber.SelectAll();
        }
        /// <summary>
        /// Filters on key codes, not characters. Backspace must be let through first, because its
        /// code 8 is below 0x20 and the range check below would otherwise block it. The comma key's
        /// code is below 192, so it is excluded by name.
        /// </summary>
        private void SerialNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
            {
                return;
            }
            if ((e.KeyCode == Keys.Oemcomma) || (((int)e.KeyCode < 0x20) || ((int)e.KeyCode >= 192)))
            {
                e.SuppressKeyPress = true;
                return;
            }
        }
        /// <summary>
        /// An empty box sends nothing, so clearing the field does not wipe the device serial. Other
        /// text is padded on the left. For example, "12345" becomes five spaces plus "12345" in
        /// OutputReport03[2..11].
        /// </summary>
        private void SerialNumber_TextChanged(object sender, EventArgs e)
        {
            if (USBClass.USBGetSuccess == false) return;

            if (USBClass.FormUpdating == false)
            {
                if (SerialNumber.Text.Length == 0)
                {
                    return;
                }
               String _SerialNumber = SerialNumber.Text.PadLeft(MAXSERIALNUMBERLENGTH, ' ');
                for (int _i = 0; _i < MAXSERIALNUMBERLENGTH; _i++)
                {
                    USBClass.OutputReport03[(_i + 2)] = (byte)_SerialNumber[_i];
                }
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.SERIAL_NUMBER_UPDATE;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        #endregion

        #region USB I/O, Error Handling


        /// <summary>
        /// idx is 1-based, and the DLL call takes idx - 1. The product ID depends on whether the
        /// device is in application or bootloader mode. String index 4 is requested into a buffer
        /// of 260 characters. A nonzero status appends "Unknown". Tabs, carriage returns and line
        /// feeds are then stripped.
        /// </summary>
        public StringBuilder GetSerialNumber(UInt32 idx)
        {
            // The capacity is one larger than the 260 passed to the DLL as the buffer length.
            StringBuilder _SerialNumber = new StringBuilder(261);

            if (SLABHIDDevice_DLL.HidDevice_GetHidString(idx - 1, USBClass.HID_VID, (UInt16)(USBClass.USBDeviceMode == (int)USBClass.DEVMODE.DEVMODE_APPLICATION ? USBClass.HID_PID : USBClass.HID_BLPID), 4, _SerialNumber, 260) != 0)
            {
                _SerialNumber.Append("Unknown");
            }
			_SerialNumber.Replace("\t", "");
			_SerialNumber.Replace("\r", "");
            _SerialNumber.Replace("\n", "");
            // The placeholder is replaced only when the PRO flag is set, the reported serial is
            // exactly "NOTSET-YET", and exactly one device is attached.
            if (this.SerialNumberEnable && (_SerialNumber.ToString().CompareTo("NOTSET-YET") == 0) && USBClass.USBDevicesAttached == 1)
			{
				// Seconds since the Unix epoch, with the epoch converted to local time. The count
				// is truncated to int and inserted as decimal digits.
				int _secs = (int)(DateTime.Now - new DateTime(1970, 01, 01).ToLocalTime()).TotalSeconds;
				_SerialNumber.Replace("NOTSET-YET", _secs.ToString());
				// Clears FormUpdating and sets USBGetSuccess. These are the two flags the
				// TextChanged handlers check before they send anything.
				USBClass.FormUpdating = false;
				USBClass.USBGetSuccess = true;
				MessageBox.Show("Serial # Updated", PRODUCT_NAME + " Serial # Updated", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);				
			}
            // Covers a device string that was empty or held only the stripped control characters.
            if (_SerialNumber.Length == 0)
            {
                _SerialNumber.Append("Unknown");
            }
            return _SerialNumber;
        }

        /// <summary>
        /// Opens device idx - 1 with the same application or bootloader PID choice as
        /// GetSerialNumber. It reads input report 1 through a control transfer and closes the
        /// device at once, then takes 8 characters starting at DEVNAMEOFFSET. If the open fails,
        /// the builder stays empty and "Unknown" is returned.
        /// </summary>
        public StringBuilder GetDeviceString(UInt32 idx)
        {
            StringBuilder _DeviceName = new StringBuilder(MAXDEVNAMELENGTH);

            Debug("GetDeviceString - ");
            // The report is read and the device closed only when USBStatusCheck returns 0 for the
            // open.
            if (USBClass.USBStatusCheck(Hid.Open(idx - 1, USBClass.HID_VID, (UInt16)(USBClass.USBDeviceMode == (int)USBClass.DEVMODE.DEVMODE_APPLICATION ? USBClass.HID_PID : USBClass.HID_BLPID), 0x200)) == 0)
            {
                Hid.SetTimeouts(1000, 1000);
                // Byte 0 carries the report ID being requested.
                USBClass.InputReport01[0x00] = 0x01;

                USBClass.USBStatusCheck(Hid.GetInputReport_Control(USBClass.InputReport01, USBClass.InputReport01Len));

                Hid.Close();

                for (int _i = 0; _i < MAXDEVNAMELENGTH; _i++)
                {
                    _DeviceName.Append(Convert.ToChar(USBClass.InputReport01[_i + (int)USBClass.BYTEOFFSETS.DEVNAMEOFFSET]));
                }
                Debug("Input Report #1 - ");
                // With debug output on, dumps the whole report as two-digit hex bytes separated by
                // spaces.
                for (int _i = 0; _i < USBClass.InputReport01Len; _i++)
                {
                    Debug(USBClass.InputReport01[_i].ToString("X2") + " ");
                }
                Debug("\n");
            }
            _DeviceName.Replace("\t", "");
            _DeviceName.Replace("\r", "");
            _DeviceName.Replace("\n", "");
            if (_DeviceName.Length == 0)
            {
                _DeviceName.Append("Unknown");
            }
			Debug(_DeviceName + "\n");
			return _DeviceName;
        }

        /// <summary>
        /// false disables the control, A/D and status groups, the open, save and tools buttons, and
        /// hides the EDID group. The menu items are left as they were. true always enables the A/D
        /// group and tools button. In bootloader mode, firmware update is the only other item
        /// enabled. Otherwise all controls and menu items are enabled.
        /// </summary>
        public void FormAccess(bool type)
        {
            switch (type)
            {
                case false:
                    ControlGroup.Enabled = false;
                    ADGroup.Enabled = false;
                    ToolBarOpenButton.Enabled = false;
                    ToolBarSaveButton.Enabled = false;
                    ToolBarToolsButton.Enabled = false;
                    EdidGroup.Visible = false;
                    StatusBoxGroup.Enabled = false;
                    break;
                case true:
                    if (USBClass.USBDeviceMode != (int)USBClass.DEVMODE.DEVMODE_BOOTLOADER)
                    {
                        ControlGroup.Enabled = true;
                        ToolBarOpenButton.Enabled = true;
                        ToolBarSaveButton.Enabled = true;
                        EdidGroup.Visible = true;
                        StatusBoxGroup.Enabled = true;
                        writeEDIDToolStripMenuItem.Enabled = true;
                        ExportEDIDMenuItem.Enabled = true;
                        ImportEDIDMenuItem.Enabled = true;
                        FactoryDefaultMenuItem.Enabled = true;
                        this.SinkHPDEnable.Enabled = true;
                        this.LabelSinkHPDEnableButton.Enabled = true;
                        firmwareUpdateToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        ControlGroup.Enabled = false;
                        ToolBarOpenButton.Enabled = false;
                        ToolBarSaveButton.Enabled = false;
                        EdidGroup.Visible = false;
                        StatusBoxGroup.Enabled = false;
                        writeEDIDToolStripMenuItem.Enabled = false;
                        ExportEDIDMenuItem.Enabled = false;
                        ImportEDIDMenuItem.Enabled = false;
                        FactoryDefaultMenuItem.Enabled = false;
                        this.SinkHPDEnable.Enabled = false;
                        this.LabelSinkHPDEnableButton.Enabled = false;
                        firmwareUpdateToolStripMenuItem.Enabled = true;
                    }
                    ADGroup.Enabled = true; ToolBarToolsButton.Enabled = true;
                    break;
            }
        }


        #endregion

        /// <summary>
        /// Turns on AutoSize for the form.
        /// </summary>
        public void ShowSystemLog()
        {
            this.AutoSize = true;
        }
        /// <summary>
        /// Turns off AutoSize for the form.
        /// </summary>
        public void HideSystemLog()
        {
            this.AutoSize = false;
        }
        /// <summary>
        /// Clears the log and every HDCP readout label, then rebuilds the EDID grid through
        /// InitializeTable.
        /// </summary>
        private void SystemLogClearButton_Click(object sender, System.EventArgs e)
        {
            this.SystemLog.Clear();
            this.HDCPPF.Text = "";
            this.AN.Text = "";
            this.AKSV.Text = "";
            this.BKSV.Text = "";
            this.BCAPS.Text = "";
            this.TXRi.Text = "";
            this.RXRi.Text = "";
            this.Node1_.Text = "";
            this.Node0_.Text = "";
            this.HDCPSuccess.Text = "";
            this.HDCPFailure.Text = "";
            this.InitializeTable();
        }
        /// <summary>
        /// All diagnostic text in this form goes through here, so one flag check governs all of it.
        /// </summary>
        public void Debug(String msg)
        {
            if ((DebugActive == true) && OutputEnabled.Checked == true)
            {
                SystemLog.AppendText(msg);
            }
        }
        /// <summary>
        /// Asks the device for a fresh report, passing FIRMWARE_VER.
        /// </summary>
        private void GetInputReportButton_Click(object sender, System.EventArgs e)
        {
            USBClass.USBGetReport(USBClass.SelectedUSBDevice, FIRMWARE_VER);
        }
        /// <summary>
        /// The confirmation defaults to No (Button2), so pressing Enter does not overwrite the
        /// EDID. Only the command byte is set; no payload is written for this command.
        /// </summary>
        private void LearnEDIDButton_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess == false) return;

            DialogResult message = MessageBox.Show("Overwrite EDID?", "LEARN EDID?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (message == DialogResult.Yes)
            {
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.LEARNEDID_UPDATE;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }

        }
        /// <summary>
        /// Disables the form before sending the command. It then zeroes LastUSBDevicesFound, the
        /// stored count of devices found.
        /// </summary>
        private void FactoryDefaultButton_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess == false) return;
            DialogResult message = MessageBox.Show("Set Unit to Factory Defaults?", "Factory Defaults?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (message == DialogResult.Yes)
            {
                this.FormAccess(false);
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.FACTORY_DEFAULTS_UPDATE;
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                USBClass.LastUSBDevicesFound = 0;
            }
        }
        /// <summary>
        /// A numeric serial is read as seconds since the Unix epoch and shown as a date followed by
        /// the raw number. Any text that will not convert falls back to the plain serial.
        /// </summary>
        private void ToolBarHelpButton_Click(object sender, System.EventArgs e)
        {
            String _serialnumber;
            try
            {
                _serialnumber = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(Convert.ToDouble(SerialNumber.Text)).ToString() + " - (" + SerialNumber.Text + ")";
            }
            catch
            {
                _serialnumber = SerialNumber.Text;
            }
            // Firmware byte InputReport01[1] is split into nibbles. For example, 0x14 gives 20 /
            // 16 = 1 and 20 % 16 = 4, shown as "V1.4".
            using (frmAbout about = new frmAbout("Software - " + SOFTWARE_VERSION, "Firmware - V" + (USBClass.InputReport01[1] / 16).ToString("X") + "." + (USBClass.InputReport01[1] % 16).ToString("X"), "Serial # - " + _serialnumber))
            {
                about.ShowDialog();
            }
        }
        /// <summary>
        /// Builds a 288-byte image: 32 bytes copied from InputReport01, then 256 EDID bytes read
        /// from the grid. It writes nothing if any grid cell is empty or not hex. The file holds
        /// the product line, the version line, then 288 lines of two-digit hex.
        /// </summary>
        private void ToolBarSaveButton_Click(object sender, System.EventArgs e)
        {
            int sequence = 0;
            int i = 0;
            // 32 configuration bytes plus 256 EDID bytes.
            byte[] CFilemem = new byte[CFGDATASIZE + 256];
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = false;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    for (i = 0; i < CFGDATASIZE; i++)
                    {
                        CFilemem[i] = USBClass.InputReport01[i];
                    }
                    sequence = 0;
                    // sequence advances every 16 bytes, so it always equals row / 16. For example,
                    // EDID byte 37 comes from row 2, cell 6.
                    for (int row = 0; row < 256; row++)
                    {
                        if (row != 0 && (row % 16) == 0)
                        {
                            sequence++;
                        }
                        if (BinInfo.Rows[sequence].Cells[row % 16 + 1].Value == null)
                        {
                            // The single-string constructor sets ParamName rather than Message.
                            // This is why the catch below shows ParamName.
                            throw new System.ArgumentOutOfRangeException("Insufficient Data in EDID");
                        }
                        // i continues from 32 after the first loop, so EDID byte row lands at
                        // CFilemem[32 + row]. A cell such as "FF" parses to 255.
                        CFilemem[i++] = Byte.Parse(BinInfo.Rows[sequence].Cells[row % 16 + 1].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    }
                    using (StreamWriter str = new StreamWriter(saveFileDialog1.FileName))
                    {
                        // Write the product string out on the first line
                        str.WriteLine(PRODUCT_NAME);
                        // Write the Software version out on the second line
                        str.WriteLine(SOFTWARE_VERSION);
                        // The two loops together write all 288 bytes in one format. The second
                        // starts where the first stopped, at i = 32.
                        for (i = 0; i < CFGDATASIZE; i++)
                        {
                            str.WriteLine(CFilemem[i].ToString("X2"));
                        }
                        for (; i < CFilemem.Length; i++)
                        {
                            str.WriteLine(CFilemem[i].ToString("X2"));
                        }
                    }
                }
                catch (System.Data.DataException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.Message.ToString();
                }
                catch (System.FormatException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.Message.ToString();
                }
                catch (System.ArgumentOutOfRangeException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.ParamName;
                }
                catch (System.Exception)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = "Could Not Save File";
                }
            }
        }
        /// <summary>
        /// Reads a .cfg file written by ToolBarOpenButton's save counterpart and replays it to the
        /// device. The whole file is parsed and checked before anything is sent: the audio mode,
        /// then the bypass/emulate mode, then the EDID in eight chunks, then the write command.
        /// </summary>
        private void ToolBarOpenButton_Click(object sender, System.EventArgs e)
        {
            String line;
            int state = 0;
            int sequence = 0;
            byte[] CFilemem = new byte[CFGDATASIZE + 256];
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (StreamReader str = new StreamReader(openFileDialog1.FileName))
                    {
                        // Read the whole file and if no exceptions are thrown, write to the FW
                        while ((line = str.ReadLine()) != null)
                        {
                            switch (state)
                            {
                                case 0:
                                    if (!line.Equals(PRODUCT_NAME))
                                    {
                                        throw new System.ArgumentOutOfRangeException("Invalid Product String - Expected " + PRODUCT_NAME);
                                    }
                                    break;
                                case 1:
                                    break;
                                default:
                                    try
                                    {
                                        // Parsed as an int and then cast, so only the low 8 bits
                                        // are kept. Format and overflow errors are rethrown as the
                                        // types the outer catches display.
                                        CFilemem[sequence] = (byte)Convert.ToInt32(line, 16);
                                    }
                                    catch (FormatException)
                                    {
                                        throw new System.FormatException("Invalid Data");
                                    }
                                    catch (OverflowException)
                                    {
                                        throw new System.Data.DataException("Data Out of Range");
                                    }
                                    sequence++;
                                    break;
                            }
                            state++;
                        }
                        // A file with fewer than 288 data lines, including an empty file, is
                        // rejected here. More than 288 data lines run past the buffer and end in
                        // the general "Could Not Read File" handler.
                        if (sequence < CFilemem.Length)
                        {
                            throw new System.ArgumentOutOfRangeException("Insufficient Data");
                        }


                        // Bits 7-6 of config byte 2 select the audio mode: 0 multi, 1 two-channel,
                        // 2 bypass. The value 3 sends nothing. For example, 0x82 gives (0x80 >> 6)
                        // = 2, which is bypass.
                        switch ((CFilemem[2] & 0xC0) >> 6)
                        {
                            case 0:
                                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.AUDIOMULTI_UPDATE;
                                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                                break;
                            case 1:
                                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.AUDIO2CHN_UPDATE;
                                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                                break;
                            case 2:
                                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.AUDIOBYPASS_UPDATE;
                                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                                break;
                        }
                        // Each report is followed by a 500 ms pause. Together with the eight chunk
                        // pauses, the form is blocked for 10 × 500 = 5000 ms.
                        System.Threading.Thread.Sleep(500);
                        // Bit 1 of the same byte selects emulate (set) or bypass (clear). For 0x82
                        // the bit is set, so emulate is sent.
                        switch (CFilemem[2] & 0x02)
                        {
                            case 0:
                                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.BYPASS_UPDATE;
                                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                                break;
                            case 0x02:
                                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.EMULATE_UPDATE;
                                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                                break;
                        }
                        System.Threading.Thread.Sleep(500);
                        // EDID bytes start after the 32 configuration bytes.
                        sequence = CFGDATASIZE;
                        // Eight chunks at offsets 0x00, 0x20 ... 0xE0. Byte 2 carries the offset,
                        // byte 3 the length 0x20, and bytes 4..35 the data.
                        for (int i = 0x00; i < 0x100; i += 0x20)
                        {
                            USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.IMPORTEDID_UPDATE;
                            USBClass.OutputReport03[2] = (byte)i;
                            USBClass.OutputReport03[3] = 0x20;
                            for (int j = 0; j < 0x20; j++)
                            {
                                USBClass.OutputReport03[(0x04 + j)] = CFilemem[sequence + j + i];
                            }
                            USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                            System.Threading.Thread.Sleep(500);
                        }
                        // Sent only after all eight chunks, so the device receives the complete
                        // 256 bytes before the write command.
                        USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.WRITEEDID_UPDATE;
                        USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                    }

                }
                catch (System.Data.DataException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.Message.ToString();
                }
                catch (System.FormatException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.Message.ToString();
                }
                catch (System.ArgumentOutOfRangeException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.ParamName;
                }
                catch (System.Exception)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = "Could Not Read File";
                }
            }
        }

        /// <summary>
        /// Loads 256 EDID bytes from XML or raw binary and sends them in the same chunked sequence
        /// as a .cfg load. Nothing is sent if reading or parsing fails.
        /// </summary>
        private void ImportEDIDButton_Click(object sender, System.EventArgs e)
        {
            byte[] edidmem = new byte[0x100];
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "EDID files (*.bin;*.hex;*.xml)|*.bin;*.hex;*.xml|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    // Only the .xml extension, in any case, selects XML parsing. Every other file,
                    // .hex included, is read as raw binary.
                    if (openFileDialog1.FileName.EndsWith("xml", StringComparison.OrdinalIgnoreCase))
                    {
                        using (XmlTextReader xmltextReader = new XmlTextReader(openFileDialog1.FileName))
                        {
                            // With no resolver, external entities and DTDs referenced by the file
                            // are not fetched.
                            xmltextReader.XmlResolver = null;
                            int j = 0;

                            while (xmltextReader.Read())
                            {
                                switch (xmltextReader.NodeType)
                                {
                                    case XmlNodeType.Text:

                                        // Each text node must hold exactly 256 hex characters,
                                        // which is 128 bytes. The first node fills bytes 0..127.
                                        // After that j is 128, so each later node fills bytes
                                        // 128..255. A file with one node leaves the upper half
                                        // zero.
                                        if (xmltextReader.Value.Length != 256)
                                        {
                                            throw new System.ArgumentOutOfRangeException("Insufficient BlockSize");
                                        }

                                        for (int i = 0; i < xmltextReader.Value.Length / 2; i++)
                                        {
                                            // Two characters per byte. For example, "1F" at
                                            // position i gives edidmem[i + j] = 31.
                                            edidmem[i + j] = Convert.ToByte(xmltextReader.Value.Substring(i * 2, 2), 16);
                                        }
                                        j = 128;
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        using (BinaryReader binreader = new BinaryReader(File.Open(openFileDialog1.FileName, FileMode.Open, FileAccess.Read)))
                        {

                            // Only the first 256 bytes are used. A shorter file is rejected, and
                            // any bytes past 256 are ignored.
                            if (binreader.Read(edidmem, 0, 256) != 256)
                            {
                                throw new System.ArgumentOutOfRangeException("Insufficient BinSize");
                            }
                        }
                    }
                    // Same offset, length and data layout as the chunk loop in
                    // ToolBarOpenButton_Click, with a 500 ms pause after each send.
                    int j1 = 0x00;
                    for (int i = 0x00; i < 0x100; i += 0x20)
                    {
                        USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.IMPORTEDID_UPDATE;
                        USBClass.OutputReport03[2] = (byte)i;
                        USBClass.OutputReport03[3] = 0x20;
                        for (j1 = 0; j1 < 0x20; j1++)
                        {
                            USBClass.OutputReport03[(0x04 + j1)] = edidmem[j1 + i];
                        }
                        USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                        System.Threading.Thread.Sleep(500);
                    }
                    USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.WRITEEDID_UPDATE;
                    USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                }
                catch (System.Data.DataException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.Message.ToString();
                }
                catch (System.FormatException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.Message.ToString();
                }
                catch (System.ArgumentOutOfRangeException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.ParamName;
                }
                catch (System.Exception ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = "Could not read file";
                    // Unlike the other handlers, this one also shows the full exception text in a
                    // dialog.
                    MessageBox.Show(ex.ToString(), "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Writes the grid's 256 EDID bytes as a raw binary file with no header, using the same row
        /// / column mapping as the .cfg save. FileMode.Create replaces any existing file.
        /// </summary>
        private void ExportEDIDButton_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "bin files (*.bin)|*.bin|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = false;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                byte[] CFilemem = new byte[0x100];
                try
                {
                    int seq = 0;
                    for (int row = 0; row < 0x100; row++)
                    {
                        if (row != 0 && (row % 16) == 0)
                        {
                            seq++;
                        }
                        // An empty cell has a null Value, and a non-hex cell fails to parse. In
                        // either case nothing is written, and the matching catch below reports the
                        // error.
                        CFilemem[row] = Byte.Parse(BinInfo.Rows[seq].Cells[row % 16 + 1].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    }

                    using (BinaryWriter binWriter = new BinaryWriter(File.Open(saveFileDialog1.FileName, FileMode.Create)))
                    {
                        binWriter.Write(CFilemem);
                    }
                }

                catch (System.Data.DataException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.Message.ToString();
                }
                catch (System.FormatException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.Message.ToString();
                }
                catch (System.ArgumentOutOfRangeException ex)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = ex.ParamName;
                }
                catch (System.Exception)
                {
                    LabelUSBError.BackColor = Color.Red;
                    LabelUSBError.Text = "Could not save file";
                }
            }
        }

    }
}
