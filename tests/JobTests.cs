// One short test for each of the program's 22 jobs, through the main window as a user works it.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SLAB_HID_DEVICE;
using static GUI.Tests.Harness;

namespace GUI.Tests
{
    /// <summary>
    /// Each job starts its own form and drives it through named controls, so a renamed control
    /// fails the job by name rather than by behaviour.
    /// </summary>
    public static class JobTests
    {
        public static void Job01_StartScanConnectExit()
        {
            // A count of zero before the form is built holds it in the scanning state long enough
            // to check that state; the count is raised to one only afterwards.
            Environment.SetEnvironmentVariable("EMX_HD_AUD_BOXES", "0");
            Form1 form = new Form1(new string[0]);
            form.Show();
            Wait(300);
            Check(Get<ToolStripStatusLabel>(form, "LabelUSBStatus").Text == "Scanning for Hardware...", "scanning");
            Check(!Get<Control>(form, "ControlGroup").Enabled, "panels disabled while scanning");
            Environment.SetEnvironmentVariable("EMX_HD_AUD_BOXES", "1");
            // Connecting depends on the form's own polling, so this waits rather than checks once.
            Until(() => Get<ToolStripStatusLabel>(form, "LabelUSBStatus").Text == "Connected - 1", "connected");
            Until(() => Get<Control>(form, "ControlGroup").Enabled && Get<Control>(form, "StatusBoxGroup").Enabled && Get<Control>(form, "EdidGroup").Visible, "panels enabled");
            Get<ToolStripButton>(form, "ToolBarExitButton").PerformClick();
            Until(() => !form.Visible, "the window to close");
        }

        /// <summary>
        /// The status panel is filled from the box's reported fields, so every field is set first
        /// and the checks wait for the name to arrive.
        /// </summary>
        public static void Job02_LiveStatus()
        {
            Display(Edid());
            Form1 form = Start();
            EmxBox box = Box();
            box.Name = "LOUNGE  ";
            box.IOState1 = 0x1E;          // video in with HDCP, multi-channel audio in
            box.Temperature = 400;
            box.ResetSource = 0x80;
            box.Node0 = 10;
            box.IOState = 0x50;           // 2 channel audio, source HPD
            Until(() => Get<ToolStripTextBox>(form, "DeviceName").Text == "LOUNGE  ", "the device name");
            Until(() => Get<Label>(form, "Label2ChnPB").Font.Bold, "the 2 Channel button");
            Check(!Get<Label>(form, "LabelMultiPB").Font.Bold && Get<Label>(form, "LabelBypassPB").Font.Bold, "the other buttons' states");
            Check(!Get<Control>(form, "NoVideoLED").Enabled && Get<Control>(form, "HDCPVideoLED").Enabled && !Get<Control>(form, "NOHDCPVideoLED").Enabled, "the video LEDs");
            Check(Get<Control>(form, "MultiLED").Enabled && !Get<Control>(form, "CHN2LED").Enabled && !Get<Control>(form, "NoAudioLED").Enabled, "the audio LEDs");
            Check(Get<RadioButton>(form, "SinkHPDLED").Checked && Get<Label>(form, "LabelSinkHPD").Text == "Connected", "the output HPD LED");
            // A raw temperature of 400 is expected to read "141.60 F"; any change to the
            // conversion or its two decimals breaks this.
            Check(Get<Label>(form, "ADTemp").Text == "141.60 F", "temperature " + Get<Label>(form, "ADTemp").Text);
            Check(Get<Label>(form, "ADVolts").Text == "5.001 vDC" && Get<Label>(form, "Source5V").Text == "5.000 vDC", "supply and source 5V");
            // The reset source is shown as a name followed by the raw value in hex: 0x80 gives "
            // 'USB' (80)".
            Check(Get<Label>(form, "ResetSource").Text == " 'USB' (80)", "reset source " + Get<Label>(form, "ResetSource").Text);
            Check(Get<Label>(form, "Node0").Text == "Authenticated" && Get<Label>(form, "Node1").Text == "Idle", "node states");
        }

        public static void Job03_EdidView()
        {
            Display(Edid());
            Form1 form = Start();
            Shows(form, Edid());
            Until(() => Get<Label>(form, "Checksum").Text == "PASS", "the decoded EDID");
            Check(Get<Label>(form, "HeaderPF").Text == "PASS" && Get<Label>(form, "MFGName").Text == "ABC", "header and manufacturer");
            Check(Get<Label>(form, "Model").Text == "1234" && Get<Label>(form, "SN").Text == "100", "model and serial");
            Check(Get<Label>(form, "MFGWeek").Text == "12" && Get<Label>(form, "MFGYear").Text == "2020" && Get<Label>(form, "EDIDVersion").Text == "1.4", "week, year, version");
            CheckedListBox timings = Get<CheckedListBox>(form, "EstTimingList");
            Check(string.Join(",", timings.CheckedIndices.Cast<int>()) == "2,7,16", "established timings");
            Check(Get<Label>(form, "Interface").Text == "HDMI-a" && Get<Label>(form, "ColorDepth").Text == "8", "interface and depth");
            Check(Get<Label>(form, "ImageSize").Text == "60 x 34" && Get<Label>(form, "Gamma").Text == "2.20", "size and gamma");
            Check(Get<CheckedListBox>(form, "DPMSList").CheckedIndices.Count == 3, "DPMS");
            Check(string.Join(",", Get<CheckedListBox>(form, "ColorEncoding").CheckedIndices.Cast<int>()) == "0,1", "colour encoding");
        }

        public static void Job04_VideoEdid()
        {
            Display(Edid());
            Form1 form = Start();
            // The box's own EDID is copied before Emulate is clicked, so the comparison does not
            // depend on what the click does to the box's array.
            byte[] own = (byte[])Box().Edid.Clone();
            Get<RadioButton>(form, "EmulatePB").PerformClick();
            // Bit 0x02 of IOState is the video mode: set for Emulate, clear for Pass-Thru, where
            // the display's EDID is shown instead.
            Check((Box().IOState & 0x02) != 0, "the box emulates");
            Shows(form, own);
            Check(Get<Label>(form, "LabelEmulatePB").Font.Bold && Get<RadioButton>(form, "EmulatePB").Checked, "Emulate shown");
            Get<RadioButton>(form, "BypassPB").PerformClick();
            Shows(form, Edid());
            Check(Get<Label>(form, "LabelBypassPB").Font.Bold && (Box().IOState & 0x02) == 0, "Pass-Thru shown");
        }

        public static void Job05_AudioEdid()
        {
            Form1 form = Start();
            // Each tuple is the button, its label and the audio mode expected in the top two bits
            // of IOState: Multi 0, 2 Channel 1, Bypass 2.
            foreach (var step in new[] { Tuple.Create("Chn2PB", "Label2ChnPB", 1), Tuple.Create("MultiPB", "LabelMultiPB", 0), Tuple.Create("AudioBypassPB", "LabelAudioBypassPB", 2) })
            {
                Get<RadioButton>(form, step.Item1).PerformClick();
                Check(Box().IOState >> 6 == step.Item3, step.Item1 + " sets the box");
                Until(() => Get<Label>(form, step.Item2).Font.Bold, step.Item1 + " shown");
            }
        }

        public static void Job06_LearnEdid()
        {
            Display(Edid());
            Form1 form = Start();
            // The first click is answered No and the second Yes, so the box's EDID must change
            // only after the second question.
            Answer("No", "Yes");
            Get<RadioButton>(form, "LearnEDIDPB").PerformClick();
            Check(!Box().Edid.SequenceEqual(Edid()), "No leaves the box's EDID");
            Get<RadioButton>(form, "LearnEDIDPB").PerformClick();
            Check(Seen.SequenceEqual(new[] { "Overwrite EDID?", "Overwrite EDID?" }), "asked twice");
            Check(Box().Edid.SequenceEqual(Edid()), "the display's EDID learned");
        }

        public static void Job07_MuteAudio()
        {
            Form1 form = Start();
            Get<RadioButton>(form, "HDMIMutePB").PerformClick();
            Check((Box().IOState & 0x01) != 0, "HDMI muted");
            Until(() => Get<RadioButton>(form, "HDMIMutePB").Checked, "HDMI mute shown");
            Get<RadioButton>(form, "LRTOSMutePB").PerformClick();
            Check((Box().IOState1 & 0x20) != 0, "extracted audio muted");
            Until(() => Get<RadioButton>(form, "LRTOSMutePB").Checked && Get<Label>(form, "LabelLRTOSMuteButton").Font.Bold, "extracted mute shown");
        }

        public static void Job08_Misc()
        {
            Form1 form = Start();
            // Source HPD is expected high at start; a click drops bit 0x10 and the line is
            // expected to come back by itself.
            Until(() => Get<RadioButton>(form, "SrcHPDPB").ImageIndex == 1, "source HPD high");
            Get<RadioButton>(form, "SrcHPDPB").PerformClick();
            Check((Box().IOState & 0x10) == 0, "source HPD dropped");
            Until(() => (Box().IOState & 0x10) != 0 && Get<RadioButton>(form, "SrcHPDPB").ImageIndex == 1, "source HPD back");
            Get<RadioButton>(form, "InputHDCPEnable").PerformClick();
            Until(() => Get<Label>(form, "LabelInputHDCPEnableButton").Text == "Enable DDC", "DDC disabled");
            Get<RadioButton>(form, "SinkHPDEnable").PerformClick();
            Until(() => Get<Label>(form, "LabelSinkHPDEnableButton").Text == "Monitor HPD", "output HPD monitored");
            // Both settings are held in the box: the DDC choice in bit 0x80 of IOState1 and the
            // output HPD choice in bit 0x80 of HPDSetting.
            Check((Box().IOState1 & 0x80) != 0 && (Box().HPDSetting & 0x80) != 0, "the box's settings");
        }

        public static void Job09_Encryption()
        {
            // The encryption checkbox is shown only when the form is started with the "WRITE"
            // argument.
            Form1 form = Start("WRITE");
            CheckBox encryption = Get<CheckBox>(form, "Encryption");
            Check(encryption.Visible, "WRITE shows the checkbox");
            Until(() => encryption.Checked, "encryption on");
            encryption.Checked = false;
            // The bit is inverted: unticking encryption sets bit 0x01 of IOState1.
            Check((Box().IOState1 & 0x01) != 0, "the box's encryption off");
            // The wait lets a status poll pass, so the check proves the box's state does not tick
            // the box back.
            Wait(300);
            Check(!encryption.Checked, "encryption off shown");
            form.Dispose();
            Check(!Get<CheckBox>(Start(), "Encryption").Visible, "hidden without WRITE");
        }

        public static void Job10_WriteEdidToDisplay()
        {
            string display = Display(Edid());
            Form1 form = Start();
            Answer("Yes");
            Get<ToolStripMenuItem>(form, "writeEDIDToolStripMenuItem").PerformClick();
            Check(Seen.Single().StartsWith("Overwrite EDID on output device?"), "asked");
            Check(File.ReadAllBytes(display).SequenceEqual(Box().Edid), "the display holds the box's EDID");
        }

        public static void Job11_ImportEdid()
        {
            Form1 form = Start();
            // Edid(7) gives an EDID that differs from the box's, so a successful import is
            // visible.
            Answer(FilePath("import.bin", Edid(7)));
            Get<ToolStripMenuItem>(form, "ImportEDIDMenuItem").PerformClick();
            Check(Box().Edid.SequenceEqual(Edid(7)), "the box holds the imported EDID");
            // A 128 byte file is shorter than the 256 bytes expected and must be refused with the
            // box's EDID left as the previous import set it.
            Answer(FilePath("short.bin", Edid(8).Take(128).ToArray()));
            Get<ToolStripMenuItem>(form, "ImportEDIDMenuItem").PerformClick();
            Check(Get<ToolStripStatusLabel>(form, "LabelUSBError").Text == "Insufficient BinSize" && Box().Edid.SequenceEqual(Edid(7)), "a short file refused");
        }

        public static void Job12_ExportEdid()
        {
            Display(Edid());
            Form1 form = Start();
            Shows(form, Edid());
            string path = FilePath("export.bin");
            Answer(path);
            Get<ToolStripMenuItem>(form, "ExportEDIDMenuItem").PerformClick();
            Check(File.ReadAllBytes(path).SequenceEqual(Edid()), "the exported file");
        }

        public static void Job13_FactoryDefaults()
        {
            Form1 form = Start();
            Get<RadioButton>(form, "EmulatePB").PerformClick();
            Get<ToolStripTextBox>(form, "DeviceName").Text = "STAGE";
            Answer("Yes");
            Get<ToolStripMenuItem>(form, "FactoryDefaultMenuItem").PerformClick();
            Check(Seen.Single() == "Set Unit to Factory Defaults?", "asked");
            // 0x90 is the IOState the box reports after a factory reset, and the name comes back
            // padded to eight characters.
            Check(Box().IOState == 0x90 && Box().Name == "HD-AUD  ", "the box's power-on state");
            Until(() => Get<Control>(form, "ControlGroup").Enabled && Get<ToolStripTextBox>(form, "DeviceName").Text == "HD-AUD  ", "reconnected");
        }

        public static void Job14_SaveAndOpenConfiguration()
        {
            Display(Edid());
            Form1 form = Start();
            Get<RadioButton>(form, "Chn2PB").PerformClick();
            Shows(form, Edid());
            Until(() => Get<Label>(form, "Label2ChnPB").Font.Bold, "2 channel");
            string path = FilePath("saved.cfg");
            Answer(path);
            Get<ToolStripButton>(form, "ToolBarSaveButton").PerformClick();
            // A saved file is the product line, one more header line and then one line per value:
            // 32 settings and 256 EDID bytes, 290 lines in all.
            Check(File.ReadLines(path).First() == "NORBETRA-HD-AUD" && File.ReadLines(path).Count() == 2 + 32 + 256, "the saved file");
            Get<RadioButton>(form, "MultiPB").PerformClick();
            Get<RadioButton>(form, "EmulatePB").PerformClick();
            Answer(path);
            Get<ToolStripButton>(form, "ToolBarOpenButton").PerformClick();
            // Opening the file must undo the later Multi and Emulate clicks: audio mode 1 is 2
            // Channel, and a clear 0x02 is Pass-Thru.
            Check(Box().IOState >> 6 == 1 && (Box().IOState & 0x02) == 0, "audio and video modes restored");
            Check(Box().Edid.SequenceEqual(Edid()), "the EDID stored");
        }

        public static void Job15_DeviceName()
        {
            Form1 form = Start();
            ToolStripTextBox name = Get<ToolStripTextBox>(form, "DeviceName");
            name.Focus();
            name.Text = "STUDIO";
            // The box stores names padded to eight characters, so "STUDIO" arrives as "STUDIO"
            // plus two spaces.
            Check(Box().Name == "STUDIO  ", "the box's name");
            name.Text = "STUDIO12";
            // "STUDIO12" is already eight characters; a ninth printable key is refused and marks
            // the box red.
            Raise(name.TextBox, "OnKeyPress", new KeyPressEventArgs('X'));
            Check(name.BackColor == System.Drawing.Color.Red, "a ninth character turns it red");
            // Backspace must still be accepted at the limit and clear the red mark.
            Raise(name.TextBox, "OnKeyPress", new KeyPressEventArgs('\b'));
            Check(name.BackColor == System.Drawing.SystemColors.Window, "backspace is allowed");
        }

        public static void Job16_SerialNumber()
        {
            // The "OK" answer has to be given before the form starts, because a "PRO" start on an
            // unset serial replaces it straight away and reports that.
            Answer("OK");
            Form1 form = Start("PRO");
            ToolStripTextBox serial = Get<ToolStripTextBox>(form, "SerialNumber");
            Check(Seen.Single() == "Serial # Updated" && serial.Visible, "NOTSET-YET replaced");
            // The new serial is the number of seconds since 1970-01-01 local time; a 60 second
            // margin allows for the time the start takes.
            int seconds = (int)(DateTime.Now - new DateTime(1970, 1, 1).ToLocalTime()).TotalSeconds;
            Check(Math.Abs(int.Parse(Box().Serial) - seconds) < 60 && serial.Text == Box().Serial, "the clock's seconds sent");
            serial.Text = "1234567890";
            Check(Box().Serial == "1234567890", "a typed serial sent");
        }

        public static void Job17_SeveralBoxes()
        {
            Environment.SetEnvironmentVariable("EMX_HD_AUD_BOXES", "2");
            Box(1).Name = "SECOND  ";
            Form1 form = Start();
            ToolStripComboBox selector = Get<ToolStripComboBox>(form, "DevSelector");
            // With more than one box the selector is shown, and each entry is the product name, "
            // - " and the box's padded name.
            Check(selector.Visible && selector.Items.Count == 2 && selector.Items[1].ToString() == "EMX-HD-AUD - SECOND  ", "the selector lists both");
            Check(Get<ToolStripStatusLabel>(form, "LabelUSBStatus").Text == "Connected - 2", "two connected");
            selector.SelectedIndex = 1;
            Until(() => Get<ToolStripTextBox>(form, "DeviceName").Text == "SECOND  ", "the second box shown");
            Get<RadioButton>(form, "EmulatePB").PerformClick();
            Check((Box(1).IOState & 0x02) != 0 && (Box(0).IOState & 0x02) == 0, "only the second box emulates");
            Environment.SetEnvironmentVariable("EMX_HD_AUD_BOXES", "3");
            Until(() => selector.Items.Count == 3, "three listed");
            selector.SelectedIndex = 2;
            // When the box at index 2 goes, the selection is expected to fall back to the last box
            // left, index 1.
            Environment.SetEnvironmentVariable("EMX_HD_AUD_BOXES", "2");
            Until(() => selector.SelectedIndex == 1 && Get<ToolStripTextBox>(form, "DeviceName").Text == "SECOND  " && Get<ToolStripStatusLabel>(form, "LabelUSBStatus").Text == "Connected - 2", "the last box left selected when the third goes");
            Environment.SetEnvironmentVariable("EMX_HD_AUD_BOXES", "0");
            Until(() => Get<ToolStripStatusLabel>(form, "LabelUSBStatus").Text == "Scanning for Hardware...", "all gone");
            Environment.SetEnvironmentVariable("EMX_HD_AUD_BOXES", "2");
            // When boxes return after all were gone, the first is selected and the error text is
            // cleared.
            Until(() => selector.SelectedIndex == 0 && Get<ToolStripStatusLabel>(form, "LabelUSBError").Text == "", "the first box selected when two come back");
        }

        public static void Job18_FirmwareUpdate()
        {
            Form1 form = Start();
            // The image carries version 0x15, one above the box's 0x14, so no older-version
            // question is asked.
            string hex = Firmware("new.hex", 0x15);
            Label text = null;
            // The answers follow the order of the prompts: confirm the update, pick the file, then
            // work the Upgrade dialog, which must find the box already in its bootloader.
            Answer("Yes", hex, (Action<Form>)(dialog =>
            {
                Check(dialog is frmUpgrade && Box().Bootloader, "the Upgrade dialog with the box in its bootloader");
                text = Get<Label>(dialog, "LabelUpgradeText");
                Get<Button>(dialog, "FirmwareUpdate").PerformClick();
                Press(dialog, "Close");
            }));
            Get<ToolStripMenuItem>(form, "firmwareUpdateToolStripMenuItem").PerformClick();
            Check(text.Text == "Firmware Uploaded!", "uploaded: " + text.Text);
            // After the upload the box has left its bootloader, and page 12 and the version byte
            // hold the new image.
            Check(!Box().Bootloader && Box().Flash[12 * 512 + 1] == 7 && Box().Flash[EmxBox.VERSION_ADDRESS] == 0x15, "the box runs the new image");
            // Byte 1 of input report 1 carries the version, so 0x15 is seen only after the box
            // reconnects on the new image.
            Until(() => Get<Control>(form, "ControlGroup").Enabled && USBClass.InputReport01[1] == 0x15, "reconnected with version 1.5");
        }

        public static void Job19_HelpAbout()
        {
            string bin = Path.Combine(Dir, "bin");
            Directory.CreateDirectory(bin);
            string opened = FilePath("opened.txt");
            // The help link is opened through "explorer.exe"; this script, placed first on PATH,
            // writes the argument it is given to a file the test can read.
            File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            Run("chmod", "+x " + Path.Combine(bin, "explorer.exe"));
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            Answer("OK");
            Form1 form = Start("PRO");
            // 86400 seconds is one day, so the About box is expected to show 1970-01-02 as the
            // serial's time stamp.
            Get<ToolStripTextBox>(form, "SerialNumber").Text = "86400";
            string firmware = null;
            Answer((Action<Form>)(dialog =>
            {
                firmware = Get<Label>(dialog, "LabelAboutFirmware").Text + "|" + Get<Label>(dialog, "LabelSerialTimeStamp").Text;
                Raise(Get<LinkLabel>(dialog, "AboutWebLink"), "OnClick", EventArgs.Empty);
                Press(dialog, "Close");
            }));
            Get<ToolStripButton>(form, "ToolBarHelpButton").PerformClick();
            // Version byte 0x14 is shown as "V1.4".
            Check(firmware == "Firmware - V1.4|Serial # - " + new DateTime(1970, 1, 2) + " - (86400)", "About shows " + firmware);
            Until(() => File.Exists(opened) && File.ReadAllText(opened).Trim() == "http://www.vendor.example", "the link opened");
        }

        public static void Job20_Debug()
        {
            Form1 form = Start("DEBUG", "ENABLE");
            RichTextBox log = Get<RichTextBox>(form, "SystemLog");
            Check(form.AutoSize && Get<Control>(form, "SystemGroup").Bottom <= form.ClientSize.Height, "the log shown");
            // The "DEBUG" and "ENABLE" arguments show the log with output on and a 500 ms poll.
            Check(Get<Timer>(form, "timer1").Interval == 500 && log.Text.Contains("Input Report #1"), "log output on");
            Get<Button>(form, "SystemLogClearButton").PerformClick();
            Check(log.Text == "", "cleared");
            Get<Button>(form, "GetInputReportButton").PerformClick();
            Check(log.Text.Contains("Input Report #2"), "Get Input Report");
            Raise(Get<CheckBox>(form, "OutputEnabled"), "OnClick", EventArgs.Empty);
            // Turning log output off drops the poll to 100 ms and moves the interval control to
            // match.
            Check(!Get<CheckBox>(form, "OutputEnabled").Checked && Get<Timer>(form, "timer1").Interval == 100 && Get<NumericUpDown>(form, "TimerInterval").Value == 100, "output off: 100 ms");
            Get<NumericUpDown>(form, "TimerInterval").Value = 300;
            Check(Get<Timer>(form, "timer1").Interval == 300, "timer interval");
            Get<CheckBox>(form, "VRef").Checked = true;
            // With the 3.3 V reference ticked, the same raw reading is expected as 6.792 V rather
            // than 5.001 V.
            Until(() => Get<Label>(form, "ADVolts").Text == "6.792 vDC", "3.3 V reference");
        }

        public static void Job21_BoxRemoved()
        {
            Form1 form = Start();
            Environment.SetEnvironmentVariable("EMX_HD_AUD_BOXES", "0");
            Until(() => Get<ToolStripStatusLabel>(form, "LabelUSBStatus").Text == "Scanning for Hardware...", "scanning again");
            Check(!Get<Control>(form, "ControlGroup").Enabled && !Get<Control>(form, "EdidGroup").Visible && !Get<Control>(form, "StatusBoxGroup").Enabled, "panels disabled");
        }

        public static void Job22_ToolTips()
        {
            Form1 form = Start();
            ToolTip control = Get<ToolTip>(form, "ControlGroupToolTip"), status = Get<ToolTip>(form, "StatusGroupToolTip");
            Check(control.GetToolTip(Get<Control>(form, "ControlGroup")).StartsWith("Video EDID"), "Control tool tip");
            Check(status.GetToolTip(Get<Control>(form, "StatusBoxGroup")).StartsWith("Video Input"), "Status tool tip");
            Raise(Get<Control>(form, "ControlGroup"), "OnMouseEnter", EventArgs.Empty);
            Raise(Get<Control>(form, "StatusBoxGroup"), "OnMouseEnter", EventArgs.Empty);
            Check(control.AutoPopDelay == 15000 && status.AutoPopDelay == 15000 && control.ShowAlways && status.ShowAlways, "kept up 15 s");
        }
    }
}
