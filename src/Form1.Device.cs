/*
 * Drives the device side of the main window through the static state in USBClass: the firmware
 * update flow, startup, the device list, the command buttons and a polling timer. On each tick,
 * timer1_Tick counts attached HID devices. It tries the bootloader product ID first and then the
 * application one, reopens the selection when the count changes, and then reads the status report.
 * Each command handler writes one command byte into OutputReport03[1] and sends it to
 * SelectedUSBDevice, but only while USBGetSuccess is set. The firmware update loads a hex image
 * into USBClass.Memory and checks a trailer at the end of its last used page. It then restarts the
 * device into its bootloader, opens frmUpgrade, and finally returns the device to application mode
 * and forces a rescan.
 */
using System;
using System.IO;                                //used for file I/O
using System.Runtime.InteropServices;           //used for the USB DLL
using System.Diagnostics;                       //used to find program instance
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Data;

namespace GUI
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Does nothing unless USBGetSuccess is set. Everything after the confirmation, including
        /// the bootloader reset check and the final rescan, stays inside that first test.
        /// </summary>
        private void firmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                string TimeString;
                DialogResult result;
                bool NewUpdate = false;
                // Button2 (No) is the default, so pressing Enter declines the update.
                result = MessageBox.Show("Update Firmware?", "Firmware Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    NewUpdate = true;
                }
            

            // When the user declines, the file steps are skipped, but the mode check and rescan
            // after this block still run.
            if (NewUpdate)
            {
                
                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                openFileDialog1.Filter = "Firmware files (*.hex;)|*.hex;|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = false;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Every byte of the image buffer starts at 0xFF, so addresses the hex file
                        // does not cover read as 0xFF. The page flags are cleared so flags from an
                        // earlier image cannot affect the page scan below.
                        for (int MemoryIndex = 0; MemoryIndex < USBClass.MEMORY_SIZE; MemoryIndex++)
                            USBClass.Memory[MemoryIndex] = 0xFF;
                        for (int MemoryIndex = 0; MemoryIndex < USBClass.PageFlags.Length; MemoryIndex++)
                            USBClass.PageFlags[MemoryIndex] = 0;
                        // When ReadHexImage returns false, only "Invalid File!" is shown, and the
                        // device is never told to restart.
                        if (USBClass.ReadHexImage(openFileDialog1.FileName) == true)
                        {
                            // Scans downward from page 125 for the highest page whose flag is
                            // nonzero. If no page from 125 down to 1 is flagged, the loop ends
                            // with x at 0 and index 0 is never tested.
                            int x = 125;
                            for (; x > 0; x--)
                                if (USBClass.PageFlags[x] != 0)
                                    break;
                            // The highest used page must be exactly APP_END_PAGE. Any other last
                            // page gives "Invalid file not supported!" without touching the
                            // device.
                            if (USBClass.APP_END_PAGE == x)// !!! Fixed page of new code
                            {
                                // The trailer is the last four bytes of page x: device code,
                                // version byte, then a two-byte signature. With 512-byte pages and
                                // x of 5, these are bytes 3068, 3069, 3070 and 3071.
                                USBClass.DevCode = USBClass.Memory[((x + 1) * USBClass.PAGE_SIZE) - 4];
                                // The version byte is split into nibbles. For example, 0x21 gives
                                // New_FW_HB 2 and New_FW_LB 1.
                                USBClass.New_FW_HB = USBClass.Memory[((x + 1) * USBClass.PAGE_SIZE) - 3] / 16;
                                USBClass.New_FW_LB = USBClass.Memory[((x + 1) * USBClass.PAGE_SIZE) - 3] & 0x0F;
                                // The signature is read high byte first. For example, bytes 0x12
                                // then 0x34 give 0x1234.
                                USBClass.FileSig = (UInt16)((USBClass.Memory[((x + 1) * USBClass.PAGE_SIZE) - 2] << 8) | (USBClass.Memory[((x + 1) * USBClass.PAGE_SIZE) - 1]));

                                // Both the device code (0x84) and REF_SIGNATURE must match before
                                // anything is sent to the device.
                                if ((USBClass.DevCode != 0x84) || (USBClass.FileSig != USBClass.REF_SIGNATURE))
                                    MessageBox.Show("The selected file is not recognized!", "Hex File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                {
                                    try
                                    {
                                        // Reads the serial number text as seconds after 1 Jan 1970
                                        // 00:00:00. For example, "86400" gives 2 Jan 1970 00:00:00
                                        // in the current culture's format, followed by " -
                                        // (86400)".
                                        DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
                                        dt = dt.AddSeconds(Convert.ToDouble(SerialNumber.Text));
                                        TimeString = dt.ToString() + " - (" + SerialNumber.Text + ")";
                                    }
                                    catch
                                    {
                                        // Any text that will not convert to a double, or that
                                        // overflows the DateTime range, is shown unchanged.
                                        TimeString = SerialNumber.Text;
                                    }
                                    // Locks the form for the whole restart. The device drops off
                                    // the bus while it reboots into the bootloader.
                                    FormAccess(false);
                                    // This command restarts the device as a bootloader, which
                                    // enumerates under HID_BLPID instead of HID_PID.
                                    USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.BOOTLOADER; //reset into bootloader
                                    USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                                    // Zeroing LastUSBDevicesFound makes timer1_Tick probe the
                                    // bootloader product ID first and treat the device count as
                                    // new, so the old handle is closed.
                                    USBClass.LastUSBDevicesFound = 0;
                                    System.Threading.Thread.Sleep(100);
                                    timer1_Tick(sender, e);
                                    LabelUSBError.Text = "Waiting for Bootloader!";
                                    int cnt = 0;
                                    // Polls about 10000 times with 1 ms sleeps, so it waits at
                                    // least about ten seconds, for a bootloader device to appear.
                                    // It gives up silently if none does.
                                    while (SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.HID_VID, USBClass.HID_BLPID) == 0)
                                    {
                                        System.Threading.Thread.Sleep(1);
                                        if (cnt++ > 10000)
                                            break;
                                    }
                                    FormAccess(false);
                                    LabelUSBError.Text = "";
                                    // If no bootloader appeared, the upgrade dialog is skipped.
                                    // USBDeviceMode is then left as the tick set it.
                                    if (SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.HID_VID, USBClass.HID_BLPID) > 0)
                                    {
                                        // Setting bootloader mode makes later product ID choices
                                        // use HID_BLPID. It also makes the reset block at the end
                                        // of this method send the device back to application mode.
                                        USBClass.USBDeviceMode = (int)USBClass.DEVMODE.DEVMODE_BOOTLOADER;
                                        USBClass.OutputReport03[1] = (byte)USBClass.BLBYTEUPDATE.CMD_GET_DEVICE_INFO; //read the bootloader and application versions
                                        USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                                        // Input report 1 answers the device info request. Byte 4
                                        // holds the bootloader version and byte 6 the current
                                        // application version, one nibble per digit.
                                        USBClass.USBGetReport1(USBClass.SelectedUSBDevice, FIRMWARE_VER);
                                        USBClass.Current_FW_HB = (uint)(USBClass.InputReport01[6] / 16);
                                        USBClass.Current_FW_LB = (uint)(USBClass.InputReport01[6] & 0x0F);
                                        // The bootloader version is printed as two hex digits, so
                                        // 0x12 becomes "V1.2". The using block disposes frmUpgrade
                                        // once its modal dialog closes.
                                        using (frmUpgrade upgrade = new frmUpgrade("Software - " + SOFTWARE_VERSION, "Bootloader - V" + (USBClass.InputReport01[4] / 16).ToString("X") + "." + (USBClass.InputReport01[4] & 0x0F).ToString("X"), "Serial # - " + TimeString))
                                        {
                                            upgrade.ShowDialog();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Lets pending window messages run, such as repainting after the
                                // file dialog closed, before the modal error box appears.
                                Application.DoEvents();
                                MessageBox.Show("Invalid file not supported!", "Hex File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            Application.DoEvents();
                            MessageBox.Show("Invalid File!", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (DataException dataException)
                    {
                        LabelUSBError.BackColor = Color.Red;
                        LabelUSBError.Text = dataException.Message.ToString();
                    }
                    catch (FormatException formatException)
                    {
                        LabelUSBError.BackColor = Color.Red;
                        LabelUSBError.Text = formatException.Message.ToString();
                    }
                    catch (ArgumentOutOfRangeException argumentOutOfRangeException)
                    {
                        // Specific exceptions are caught before the general one. For an
                        // out-of-range argument, only the parameter name reaches the label.
                        LabelUSBError.BackColor = Color.Red;
                        LabelUSBError.Text = argumentOutOfRangeException.ParamName;
                    }
                    catch (Exception)
                    {
                        // Any other failure reads "Could not read file", even if it came from the
                        // device calls rather than the file.
                        LabelUSBError.BackColor = Color.Red;
                        LabelUSBError.Text = "Could not read file";
                    }
                }
            }
                // Runs whether the update was declined, completed or abandoned. A device still in
                // bootloader mode gets a software reset back to its normal HID mode.
                if (USBClass.USBDeviceMode == (int)USBClass.DEVMODE.DEVMODE_BOOTLOADER)
                {
                    //reset back into HID device
                    USBClass.OutputReport03[1] = (byte)USBClass.BLBYTEUPDATE.CMD_SW_RESET; //reset back into usb device mode
                    USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                    // The count and mode are reset before waiting, so the next tick starts a fresh
                    // probe. The loop allows about 200 one-millisecond polls for the application
                    // product ID to return.
                    USBClass.LastUSBDevicesFound = 0;
                    USBClass.USBDeviceMode = (int)USBClass.DEVMODE.DEVMODE_APPLICATION;
                    System.Threading.Thread.Sleep(100);              
                    int cnt = 0;
                    while (SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.HID_VID, USBClass.HID_PID) == 0)
                    {
                        System.Threading.Thread.Sleep(1);
                        if (cnt++ > 200)
                            break;
                    }
                }                
                // Forces a rescan through timer1_Tick and then unlocks the form, whatever path was
                // taken above.
                USBClass.LastUSBDevicesFound = 0;
                timer1_Tick(sender, e);
                FormAccess(true);
            }
        }


        private void ToolBarExitButton_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }
        //---------------------------------------------------------
        //function to find the program instance running. 
        //If found, close the active program.
        public void CheckInstance()
        {
            // Counts the processes whose name matches this executable's file name without
            // extension. The current process is one of them, so more than one means another copy
            // is running.
            Process cProcess = Process.GetCurrentProcess();
            string strExeName = cProcess.MainModule.ModuleName.ToString();
            string strProcessName = Path.GetFileNameWithoutExtension(strExeName);
            Process[] arrProcesses = Process.GetProcessesByName(strProcessName);

            if (arrProcesses.Length > 1)
            {
                MessageBox.Show("This application is already running.");
                // Application.Exit returns to its caller, so Form1_Load carries on past
                // CheckInstance before the message loop stops.
                Application.Exit();
            }
        }

        /// <summary>
        /// Builds BinInfo as a 16 by 16 hex byte grid. Column 0 and the header row carry the hex
        /// labels 00 to 0F, giving 256 data cells.
        /// </summary>
        public void InitializeTable()
        {
            // One style object carries the bold font. The same object is later assigned to every
            // row-label cell, so changes made through any of those cells apply to all of them.
            DataGridViewCellStyle SelectedFont = new DataGridViewCellStyle();
            SelectedFont.Font = new Font(this.Font, FontStyle.Bold);
            // Data cells use the form's font one point smaller, keeping its name, style, unit and
            // character set.
            Font SmallFont = new Font(this.Font.Name, this.Font.Size - 1, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            // Layout is suspended while columns and rows are rebuilt, and resumed once at the end.
            BinInfo.SuspendLayout();
            BinInfo.Columns.Clear();
            BinInfo.Rows.Clear();
            BinInfo.ColumnCount = 0;
            BinInfo.Columns.Add("", "");
            // Each of the 17 columns gets one seventeenth of the grid width, with the label column
            // counted as one of them.
            BinInfo.Columns[0].Width = BinInfo.Width / 17;
            BinInfo.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            BinInfo.Columns[0].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            BinInfo.Font = SelectedFont.Font;            
            for (int i = 1; i < 17; i++)
            {
                // Data columns 1 to 16 are headed 00 to 0F, one less than their column index.
                BinInfo.Columns.Add("", (i - 1).ToString("X2"));
                BinInfo.Columns[i].Width = BinInfo.Width / 17;
                BinInfo.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            BinInfo.RowCount = 16;
            BinInfo.BeginEdit(true);
            for (int j = 0; j < 16; j++)
            {
                // Row j's label cell shows j in hex, on the control background colour like the
                // label column.
                BinInfo.Rows[j].Cells[0].Style = SelectedFont;
                BinInfo.Rows[j].Cells[0].Value = j.ToString("X2");
                BinInfo.Rows[j].Cells[0].Style.WrapMode = DataGridViewTriState.False;
                BinInfo.Rows[j].Cells[0].Style.BackColor = System.Drawing.SystemColors.Control;
                BinInfo.Rows[j].DefaultCellStyle.Font = SmallFont;
                // Each of the 16 rows gets one seventeenth of the grid height, leaving one share
                // for the column header row.
                BinInfo.Rows[j].Height = (int)(BinInfo.Height / 17f);
            }
            // No cell is highlighted when the empty grid first appears.
            BinInfo.ClearSelection();
            BinInfo.EndEdit();            
            BinInfo.ResumeLayout(true);
        }

        /// <summary>
        /// Startup order matters. The instance check runs first, USB and frmUpgrade are initialized
        /// before any device access, and the timer starts last, after every control it updates is
        /// set up.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {            
            //check for multiple instances of this program and close them if more than 1.
            CheckInstance();
            //init the USB
            USBClass.USBInit(this);
            // frmUpgrade receives this form before any upgrade dialog can be created.
            frmUpgrade.FormInit(this);

            LabelVERSION.Text = SOFTWARE_VERSION;
            // Device controls stay disabled until timer1_Tick finds a device.
            ControlsGroup.Enabled = false;
            GetInputReportButton.Enabled = false;
            FormAccess(false);
            DevSelector.Visible = false;
            SerialNumber.Visible = false;
            //setup system log access
            HideSystemLog();            
            // The system log stays hidden unless DebugActive is set.
            if (DebugActive)
            {
                ShowSystemLog();                
            }
            //enable debug messaging for faster scanning
            if (DebugActive && DebugEnable)
            {
                // With both debug flags set, output is enabled and the poll interval is 500 ms.
                OutputEnabled.Checked = true;
                TimerInterval.Value = 500;
            }
            //show tool bar serial numbers if enabled
            if (SerialNumberEnable)
            {
                SerialNumber.Visible = true;
            }
            // The encryption label and control appear only when HDCPEncryptionEnable is set.
            if (HDCPEncryptionEnable)
            {
                LabelEncryption.Visible = true;
                Encryption.Visible = true;
            }
		    //find any of our device
		    USBClass.USBConnectionCheck();
            // With several devices at startup, per-device fields and factory default are disabled
            // and the selector is filled. The count is recorded so the first tick does not treat
            // it as a change.
            if (USBClass.USBDevicesAttached > 1)
            {
                DeviceName.Enabled = false;
                SerialNumber.Enabled = false;
                FactoryDefaultMenuItem.Enabled = false;
                RefreshDevSelector();
                USBClass.LastUSBDevicesFound = USBClass.USBDevicesAttached;
                // SelectedUSBDevice is 1-based and the list index is 0-based, so device 1 is entry
                // 0.
                DevSelector.SelectedIndex = (int)USBClass.SelectedUSBDevice - 1;
            }

            InitializeTable();
            // Polling begins here. The first tick opens the device and fills the status display.
            timer1.Enabled = true;
            LabelUSBStatus.Text = "Scanning for Hardware...";

            // Help text for the control group, shown when the pointer rests on it.
            ControlGroupToolTip = new System.Windows.Forms.ToolTip();
            ControlGroupToolTip.SetToolTip(ControlGroup, "Video EDID" +
                "\n  Click either 'Pass-Thru' or 'Emulate'." +
                "\n Use 'Pass-Thru' to use the EDID from the" +
                "\n  connected SINK and 'Emulate' to use the" +
                "\n  internally stored EDID." +
                "\n Click 'Learn EDID' to learn the connected" +
                "\n  SINK edid and store it internally" +
                "\n\nAudio EDID" +
                "\n  Click either 'Pass-Thru', '2 Channel' or 'Multi'." +
                "\n 'Pass-Thru' uses the connected SINK Audio and" +
                "\n  speaker configuration." +
                "\n '2 Channel' uses LPCM and has a 2 channel" +
                "\n  speaker configuration." +
                "\n 'Multi' has LPCM, Dolby and DTS Audio and" +
                "\n  a 5.1 channel speaker configuration." +
                "\n\nMute Audio" +
                "\n Click 'On HDMI Output' to mute the HDMI audio or click" +
                "\n 'Extracted to Amp' to mute the 3.5mm & TOSLINK audio." +
                "\n\nMisc" +
                "\n Click 'Cycle HPD' to send a HPD signal to the SOURCE." +
                "\n Click 'Disable/Enable DDC' to control SOURCE HDCP/EDID." +
                "\n Click 'Ignore/Monitor HPD' to control SINK HPD Detection.");

            // Help text for the status group, describing each status indicator.
            StatusGroupToolTip = new System.Windows.Forms.ToolTip();
            StatusGroupToolTip.SetToolTip(StatusBoxGroup, "Video Input" +
                "\n 'Disconnected' indicates no link from the connected\n  SOURCE. 'Connected' indicates a valid link was detected." +
                "\n 'HDCP On' indicates video received has\n  HDCP encryption." +
                "\n 'HDCP Off' indicates video received does not\n  have HDCP encryption." +
                "\n\nAudio Input" +
                "\n 'No Audio' indicates the SOURCE format is set\n  for DVI and has no Audio." +
                "\n '2 Channel' indicates the SOURCE format is set\n  for LPCM (2 Channel)." +
                "\n 'Multi-Channel' indicates the SOURCE format is\n  for LPCM, Dolby and DTS Audio (5.1 channel)." +
                "\n\nVideo Output" +
                "\n 'Connected' or 'Disconnected' shows the output\n  connector status (via HPD).");
        }

        /// <summary>
        /// Fills DevSelector with one entry per attached device. The product string is asked for
        /// under the product ID of the current mode.
        /// </summary>
        private void RefreshDevSelector()
        {
            DevSelector.Visible = true;
            DevSelector.Items.Clear();
            // Capacity is 261 while the DLL call is given 260, leaving one spare character.
            StringBuilder productString = new StringBuilder(261);
            for (uint i = 1; i <= USBClass.USBDevicesAttached; i++)
            {
                productString.Length = 0;
                // The DLL takes a 0-based device index, so entry i uses i - 1. String type 6 and
                // the 260-character limit are passed as they are.
                if (SLAB_HID_DEVICE.SLABHIDDevice_DLL.HidDevice_GetHidString(i - 1, USBClass.HID_VID, (ushort)(USBClass.USBDeviceMode == (int)USBClass.DEVMODE.DEVMODE_APPLICATION ? USBClass.HID_PID : USBClass.HID_BLPID), 6, productString, 260) != (int)SLAB_HID_DEVICE.HID_DEVICE_RESULT_CODE.HID_DEVICE_SUCCESS)
                {
                    productString.Append("Unknown");
                }
                // Tabs and line breaks are removed so each entry stays on one line.
                productString.Replace("\t", "");
                productString.Replace("\n", "");
                productString.Replace("\r", "");
                // An empty result after stripping also falls back to "Unknown".
                if (productString.Length == 0)
                    productString.Append("Unknown");

                // Entries read as the product string, " - ", then GetDeviceString for the 1-based
                // device number.
                DevSelector.Items.Add(productString + " - " + GetDeviceString(i));
            }
        }

        /// <summary>
        /// Closes the current device before moving to the newly chosen one, turning the 0-based
        /// list index back into a 1-based device number.
        /// </summary>
        private void DevSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            USBClass.USBCloseDevice();
            USBClass.SelectedUSBDevice = (uint)DevSelector.SelectedIndex + 1;
            // FormUpdating is held true around the serial number write, the same bracket
            // timer1_Tick uses.
            USBClass.FormUpdating = true;
            SerialNumber.Text = GetSerialNumber((uint)DevSelector.SelectedIndex + 1).ToString();
            LabelUSBStatus.Text = "Connected - " + USBClass.USBDevicesAttached.ToString();            
            LabelUSBError.BackColor = System.Drawing.SystemColors.Control;
            USBClass.FormUpdating = false;
        }

        //---------------------------------------------------------
        private void BypassPB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                // Resets both video EDID labels to regular weight and sends the bypass command. No
                // label is made bold here.
                Debug("Bypass Selected\n");
                //show pushbuttons as unselected
                LabelBypassPB.Font = new System.Drawing.Font(LabelBypassPB.Font, FontStyle.Regular);
                LabelEmulatePB.Font = new System.Drawing.Font(LabelEmulatePB.Font, FontStyle.Regular);
                //send selected output to HID
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.BYPASS_UPDATE; // _BYPASS_SELECTION_BITS
                //send the report
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        private void EmulatePB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                // Same pattern as bypass, but sends the emulate command.
                Debug("Emulate Selected\n");
                //show pushbuttons as unselected
                LabelBypassPB.Font = new System.Drawing.Font(LabelBypassPB.Font, FontStyle.Regular);
                LabelEmulatePB.Font = new System.Drawing.Font(LabelEmulatePB.Font, FontStyle.Regular);
                //send selected output to HID
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.EMULATE_UPDATE; //_EMULATE_SELECTION_BITS
                //send the report
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        //---------------------------------------------------------
        private void MultiPB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                // Resets all three audio labels to regular weight and sends the multi-channel
                // command.
                Debug("Audio Multi Selected\n");
                //show pushbuttons as unselected
                LabelAudioBypassPB.Font = new System.Drawing.Font(LabelAudioBypassPB.Font, FontStyle.Regular);
                Label2ChnPB.Font = new System.Drawing.Font(Label2ChnPB.Font, FontStyle.Regular);
                LabelMultiPB.Font = new System.Drawing.Font(LabelMultiPB.Font, FontStyle.Regular);
                //send selected output to HID
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.AUDIOMULTI_UPDATE; //_EMULATE_MULTI_SELECTION_BITS
                //send the report
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        private void Chn2PB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                // Resets the audio labels and sends the two-channel command.
                Debug("2 Channel Selected\n");
                //show pushbuttons as unselected
                LabelAudioBypassPB.Font = new System.Drawing.Font(LabelAudioBypassPB.Font, FontStyle.Regular);
                Label2ChnPB.Font = new System.Drawing.Font(Label2ChnPB.Font, FontStyle.Regular);
                LabelMultiPB.Font = new System.Drawing.Font(LabelMultiPB.Font, FontStyle.Regular);
                //send selected output to HID
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.AUDIO2CHN_UPDATE;
                //send the report
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        private void AudioBypassPB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                // Resets the audio labels and sends the audio pass-thru command.
                Debug("Audio Pass-Thru Selected\n");
                //show pushbuttons as unselected
                LabelAudioBypassPB.Font = new System.Drawing.Font(LabelAudioBypassPB.Font, FontStyle.Regular);
                Label2ChnPB.Font = new System.Drawing.Font(Label2ChnPB.Font, FontStyle.Regular);
                LabelMultiPB.Font = new System.Drawing.Font(LabelMultiPB.Font, FontStyle.Regular);
                //send selected output to HID
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.AUDIOBYPASS_UPDATE; //pass thru
                //send the report
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        //---------------------------------------------------------
        private void SrcHPDPB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                Debug("Source Hot Plug Selected\n");
                // Shows image 0 on the hot plug button and then sends the source hot plug command.
                SrcHPDPB.ImageIndex = 0;
                //send command to HID
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.SOURCEHOTPLUG; //_COMMAND_TX0_HPD
                //send the report
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        private void HDMIMutePB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                // Resets the HDMI mute label to regular weight and sends the HDMI audio mute
                // command.
                Debug("HDMIMute Button Selected\n");
                //show pushbuttons as unselected
                LabelHDMIMuteButton.Font = new System.Drawing.Font(LabelHDMIMuteButton.Font, FontStyle.Regular);
                //send command to HID
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.HDMIMUTEAUDIO_UPDATE; //_HDMIMUTE_BUTTON_BITS
                //send the report
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        private void LRTOSMutePB_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                // Resets the extracted audio mute label to regular weight and sends its mute
                // command.
                Debug("LRTOSMute Button Selected\n");
                //show pushbuttons as unselected
                LabelLRTOSMuteButton.Font = new System.Drawing.Font(LabelLRTOSMuteButton.Font, FontStyle.Regular);
                //send command to HID
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.LRTOSMUTEAUDIO_UPDATE; //_LRTOSMUTE_BUTTON_BITS
                //send the report
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        //---------------------------------------------------------
        private void InputHDCPEnable_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                // Sends one fixed command byte with no on or off value of its own. Any toggling
                // happens in the device.
                Debug("Input HDCP Enable/Disable Selected\n");
                //send Input HDCP Enable/Disable command to HID             
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.INPUTHDCP_ENABLE; //_INPUT_HDCP_ENABLE_COMMAND
                //send the report
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        private void SinkHPDEnable_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                // Like the input HDCP command, this is one fixed byte with no on or off value.
                Debug("Sink HPD Enable/Disable Selected\n");
                //send HPD Enable/Disable command to HID             
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.SINKHPD_ENABLE; //_SINK_HPD_ENABLE_COMMAND
                //send the report
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        private void Encryption_CheckChanged(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                // Fires on each check change, but sends the same command byte whichever state the
                // box is in.
                Debug("Encryption Selected\n");
                //send encryption command to HID
                USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.ENCRYPTION_UPDATE; //_READ_ENCRYPTION_COMMAND
                //send the report
                USBClass.USBSendReport(USBClass.SelectedUSBDevice);
            }
        }

        //---------------------------------------------------------
        private void EDIDWrite_Click(object sender, System.EventArgs e)
        {
            if (USBClass.USBGetSuccess)
            {
                Debug("EDID Write Selected\n");
                //popup a confirmation message box
                DialogResult result;
                // Defaults to No, so the write command goes out only after an explicit Yes.
                result = MessageBox.Show("Overwrite EDID on output device?" +
                    "\n\nWarning: CyleZa is not responsible for" +
                    "\nany damage that may occur to the output device." +
                    "\n\nAlways save the output device EDIDs before" +
                    " changing them." +
                    "\n\nSome EDIDs are write protected and can not be" +
                    " changed.", "Write EDID?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    //send EDID write command to HID
                    USBClass.OutputReport03[1] = (byte)USBClass.BYTEUPDATE.WRITESINKEDID_UPDATE; //_EDID_WRITE_COMMAND
                    //send the report
                    USBClass.USBSendReport(USBClass.SelectedUSBDevice);
                }
            }
        }

        //---------------------------------------------------------
        private void ControlGroupKickToolTip(object sender, System.EventArgs e)
        {
            // AutomaticDelay is set first because setting it recalculates the other delays. The
            // explicit values that follow then override it, giving a 1 s initial delay, 15 s
            // display and 0.1 s reshow.
            ControlGroupToolTip.Active = true;
            ControlGroupToolTip.AutomaticDelay = 0;
            ControlGroupToolTip.AutoPopDelay = 15000;
            ControlGroupToolTip.InitialDelay = 1000;
            ControlGroupToolTip.ReshowDelay = 100;
            ControlGroupToolTip.ShowAlways = true;
        }

        private void StatusGroupKickToolTip(object sender, System.EventArgs e)
        {
            // Same settings and order as the control group tooltip.
            StatusGroupToolTip.Active = true;
            StatusGroupToolTip.AutomaticDelay = 0;
            StatusGroupToolTip.AutoPopDelay = 15000;
            StatusGroupToolTip.InitialDelay = 1000;
            StatusGroupToolTip.ReshowDelay = 100;
            StatusGroupToolTip.ShowAlways = true;
        }

        //---------------------------------------------------------
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            //find any of our device
            if (USBClass.LastUSBDevicesFound == 0)
            {
                // When no device is known, the bootloader product ID is counted first, so a device
                // in bootloader mode takes priority. The application ID is tried only if that
                // count is 0.
                USBClass.USBDevicesAttached = SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.HID_VID, USBClass.HID_BLPID);
                if (USBClass.USBDevicesAttached == 0)
                {
                    USBClass.USBDevicesAttached = SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.HID_VID, USBClass.HID_PID);
                    USBClass.USBDeviceMode = (int)USBClass.DEVMODE.DEVMODE_APPLICATION;
                }
                else
                {
                    USBClass.USBDeviceMode = (int)USBClass.DEVMODE.DEVMODE_BOOTLOADER;
                }
            }
            else
            {
                // Once a device is known, only the product ID of the current mode is counted.
                USBClass.USBDevicesAttached = SLAB_HID_DEVICE.Hid.GetNumHidDevices(USBClass.HID_VID, (ushort)(USBClass.USBDeviceMode == (int)USBClass.DEVMODE.DEVMODE_APPLICATION ? USBClass.HID_PID : USBClass.HID_BLPID));
            }
 
            try
            {
                // Every failure inside this block is caught below and shown as "Unexpected Error".
                if (USBClass.USBDevicesAttached > 0)
                {                    
                    //if a new/different device then close previous and open new
                    if (USBClass.USBDevicesAttached != USBClass.LastUSBDevicesFound)
                    {
                        // A change in count closes the old handle and clears the serial number
                        // before the selection is rebuilt.
                        USBClass.USBCloseDevice();
                        SerialNumber.Text = "";
                        USBClass.LastUSBDevicesFound = USBClass.USBDevicesAttached;
                        if (USBClass.USBDevicesAttached > 1)
                        {
                            DeviceName.Enabled = false;
                            SerialNumber.Enabled = false;
                            FactoryDefaultMenuItem.Enabled = false;
                            RefreshDevSelector();
                            // Clamps the remembered device number into 1..count and converts it to
                            // a list index. For example, 0 with three devices gives index 0, and 5
                            // with three devices gives index 2.
                            DevSelector.SelectedIndex = (int)Math.Max(1, Math.Min(USBClass.SelectedUSBDevice, USBClass.USBDevicesAttached)) - 1;
                        }
                        else
                        {
                            DeviceName.Enabled = true;
                            SerialNumber.Enabled = true;
                            FactoryDefaultMenuItem.Enabled = true;
                            DevSelector.Visible = false;
                            // With one device, SelectedUSBDevice becomes 1 and the per-device
                            // controls are enabled again.
                            USBClass.SelectedUSBDevice = USBClass.USBDevicesAttached;
                        }
                        // The serial number of the selected device is written with FormUpdating
                        // held true.
                        USBClass.FormUpdating = true;
                        SerialNumber.Text = GetSerialNumber(USBClass.SelectedUSBDevice).ToString();
                        USBClass.FormUpdating = false;
                        LabelUSBStatus.Text = "Connected - " + USBClass.USBDevicesAttached.ToString();
                        LabelUSBError.BackColor = System.Drawing.SystemColors.Control;
                    }

                    //if just connected then open
                    if (!LabelStatusStrip.Visible)
                    {
                        // A hidden status strip means the device was not yet shown as connected.
                        // The first tick after connecting enables the controls (the control group
                        // only in application mode), reads string info, and then falls through to
                        // the status read that runs on every tick.
                        LabelUSBStatus.Text = "Connected - " + USBClass.USBDevicesAttached.ToString();
                        LabelUSBError.Text = "";
                        LabelUSBError.BackColor = System.Drawing.SystemColors.Control;
                        LabelStatusStrip.Visible = true;
                        if (USBClass.USBDeviceMode == (int)USBClass.DEVMODE.DEVMODE_APPLICATION)
                            ControlsGroup.Enabled = true;
                        GetInputReportButton.Enabled = true;
                        FormAccess(true);
                        //get information
                        USBClass.USBGetStringInfo(USBClass.SelectedUSBDevice);
                    }
                    //go and read the HID Input report 1 which is the current status
                    USBClass.USBGetReport(USBClass.SelectedUSBDevice, FIRMWARE_VER);
                }
                else
                {
                    //if just removed then graphics to not connected
                    if (LabelStatusStrip.Visible)
                    {
                        // Runs once per removal, because the visible strip marks the connected
                        // state.
                        LabelStatusStrip.Visible = false;
                        ControlsGroup.Enabled = false;
                        GetInputReportButton.Enabled = false;
                        FormAccess(false);
                        DevSelector.Visible = false;
                        // Selection 0 and count 0 make the next tick start a fresh probe. Clearing
                        // USBGetSuccess blocks the command handlers until a status read succeeds
                        // again.
                        USBClass.SelectedUSBDevice = 0;
                        USBClass.LastUSBDevicesFound = 0;
                        USBClass.USBGetSuccess = false;
                        USBClass.USBDeviceMode = (int)USBClass.DEVMODE.DEVMODE_BOOTLOADER;
                        SerialNumber.Text = "";
                        LabelUSBStatus.Text = "Scanning for Hardware...";
                        LabelUSBError.Text = "";
                        LabelUSBError.BackColor = System.Drawing.SystemColors.Control;
                        Debug("Device Removed\n-----------------------------\n");
                    }
                }
            }
            catch (Exception)
            {                
                // Any exception in detection or the status read turns the error label red.
                LabelUSBError.BackColor = System.Drawing.Color.Red;
                LabelUSBError.Text = "Unexpected Error";
            }
        }

        private void TimerInterval_ValueChanged(object sender, System.EventArgs e)
        {
            // Applies the interval chosen in the numeric box, in milliseconds.
            timer1.Interval = (int)TimerInterval.Value;
        }

        private void OutputEnabled_Click(object sender, System.EventArgs e)
        {
            // Unchecked output polls every 100 ms and checked output every 500 ms. The numeric box
            // is set as well, so it shows the rate in use.
            if (OutputEnabled.Checked == false)
            {
                timer1.Interval = 100;
                TimerInterval.Value = 100;
            }
            else
            {
                timer1.Interval = 500;
                TimerInterval.Value = 500;
            }            
        }
    }
}
