// The rules and error paths that the jobs rest on.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SLAB_HID_DEVICE;
using static GUI.Tests.Harness;

namespace GUI.Tests
{
    public static class RuleTests
    {
        /// <summary>
        /// Fills the 16 hex cells of each of 16 rows with one byte each, so byte 200 lands in row
        /// 12, cell 9 (200 / 16 = 12, 200 % 16 + 1 = 9). Cell 0 is never written. DecodeEDID then
        /// works from the grid, not from the array.
        /// </summary>
        static void Decode(Form1 form, byte[] edid)
        {
            DataGridView table = Get<DataGridView>(form, "BinInfo");
            for (int i = 0; i < 256; i++)
            {
                table.Rows[i / 16].Cells[i % 16 + 1].Value = edid[i].ToString("X2");
            }
            form.DecodeEDID();
        }

        static string Text(Form1 form, string label)
        {
            return Get<Label>(form, label).Text;
        }

        public static void EdidDecoding()
        {
            Form1 form = Start();
            byte[] edid = Edid();
            // Flips a bit without passing the block through Sum, so block 0's sum no longer
            // matches. Row 7, cell 16 is byte 127 (7 * 16 + 15), the checksum byte of block 0.
            edid[40] ^= 1;
            Decode(form, edid);
            Check(Text(form, "Checksum") == "FAIL" && Get<DataGridView>(form, "BinInfo").Rows[7].Cells[16].Style.BackColor == Color.Red, "a bad checksum fails");
            edid = Edid();
            // Byte 126 is the EDID extension count. Setting it to 1 makes the decoder check block
            // 1, and the case expects byte 255 (row 15, cell 16) to go red.
            edid[126] = 1;
            edid[200] = 5;
            Decode(form, Sum(edid));
            Check(Text(form, "Checksum") == "FAIL" && Get<DataGridView>(form, "BinInfo").Rows[15].Cells[16].Style.BackColor == Color.Red, "a bad extension block fails");
            edid = Edid();
            // Byte 0 breaks the fixed header. 0x7C in byte 8 puts 11111 (31) in the first 5-bit
            // manufacturer letter, past Z, which the test expects as '_'. Byte 19 is the revision,
            // giving 1.5.
            edid[0] = 1;
            edid[8] = 0x7C;
            edid[19] = 5;
            Decode(form, Sum(edid));
            Check(Text(form, "Checksum") == "PASS" && Text(form, "HeaderPF") == "FAIL", "a bad header fails");
            Check(Text(form, "MFGName") == "_BC" && Get<Label>(form, "MFGName").ForeColor == Color.Red, "manufacturer letters out of range are red");
            Check(Text(form, "EDIDVersion") == "1.5" && Get<Label>(form, "EDIDVersion").ForeColor == Color.Red, "version 1.5 is red");
            edid = Edid();
            // A week byte of 60 is expected to read "Invalid". Bit 7 of 0x81 marks a digital
            // input, and its low bits of 1 are expected to read "DFP 1.x" under revision 3.
            edid[16] = 60;
            edid[19] = 3;
            edid[20] = 0x81;
            Decode(form, Sum(edid));
            Check(Text(form, "HeaderPF") == "PASS" && Get<Label>(form, "EDIDVersion").ForeColor == Color.Black, "version 1.3");
            Check(Text(form, "MFGWeek") == "Invalid" && Text(form, "Interface") == "DFP 1.x" && Text(form, "ColorDepth") == "", "a digital 1.3 input");
            // 0x2F clears bit 7 for an analog input, puts 01 in bits 6–5 for the 0.714:0.286
            // level, and sets the low four bits. The next checks expect these as items 1 to 4.
            // Zeroing byte 21 is expected to give a "Variable" image size.
            edid[20] = 0x2F;
            edid[21] = 0;
            Decode(form, Sum(edid));
            CheckedListBox analog = Get<CheckedListBox>(form, "AnalogList");
            Check(Text(form, "LabelInterface") == "Analog" && Text(form, "ColorDepth") == "0.714:0.286" && Text(form, "ColorType") == "RGB", "an analog input");
            Check((string)analog.Items[0] == "Configurable" && string.Join(",", analog.CheckedIndices.Cast<int>()) == "1,2,3,4", "analog sync types");
            Check(Text(form, "ImageSize") == "Variable", "no image size");
            // 0x88 sets bit 7 and bit 3. The check expects only the first DPMS item checked, with
            // the other DPMS items left clear.
            edid[24] = 0x88;
            Decode(form, Sum(edid));
            Check(string.Join(",", Get<CheckedListBox>(form, "DPMSList").CheckedIndices.Cast<int>()) == "0", "clear DPMS bits unchecked");
        }

        public static void HexImage()
        {
            Start();
            Func<string[], bool> read = lines =>
            {
                string path = FilePath("image.hex");
                File.WriteAllLines(path, lines);
                return USBClass.ReadHexImage(path);
            };
            // The record holds 2 data bytes (01 A0) at 0x1800 with type 00. Its checksum is 0x100
            // − (02+18+00+00+01+A0 = 0xBB) = 0x45. The second data byte lands at 0x1801, and
            // 0x1800 / 512 = page 12.
            Check(read(new[] { ":0218000001A045", ":00000001FF" }) && USBClass.Memory[0x1801] == 0xA0 && USBClass.PageFlags[12] == 1, "a good record is read");
            Check(!read(new[] { ":0218000001A046" }), "a bad checksum");
            // This record, like the next three, carries a checksum that matches its own bytes
            // (0x48 here). Each is refused only for the reason its message names: 0x17FE lies
            // below 0x1800.
            Check(!read(new[] { ":0217FE0001A048" }), "an address in the bootloader");
            Check(!read(new[] { ":02FC000001A061" }), "an address past the flash");
            Check(!read(new[] { "0218000001A045" }), "a line without ':'");
            Check(!read(new[] { ":0218000201A043" }), "an unknown record type");
            Check(!USBClass.ReadHexImage(Path.Combine(Dir, "missing.hex")), "a missing file");
        }

        public static void ConfigurationFiles()
        {
            Form1 form = Start();
            // Stays lazy and is re-enumerated by each case. Its layout is the product string, the
            // version, then 32 + 256 two-digit hex lines, each "00".
            IEnumerable<string> good = new[] { "NORBETRA-HD-AUD", "V1.4" }.Concat(Enumerable.Repeat("00", 32 + 256));
            var cases = new Dictionary<string, IEnumerable<string>>
            {
                { "Invalid Product String - Expected NORBETRA-HD-AUD", new[] { "EMX-OTHER", "V1.4" }.Concat(good.Skip(2)) },
                { "Invalid Data", good.Take(10).Concat(new[] { "ZZ" }).Concat(good.Skip(11)) },
                { "Data Out of Range", good.Take(10).Concat(new[] { "1FFFFFFFF" }).Concat(good.Skip(11)) },
                { "Insufficient Data", good.Take(100) },
            };
            foreach (var bad in cases)
            {
                string path = FilePath("bad.cfg");
                File.WriteAllLines(path, bad.Value);
                Answer(path);
                Get<ToolStripButton>(form, "ToolBarOpenButton").PerformClick();
                ToolStripStatusLabel error = Get<ToolStripStatusLabel>(form, "LabelUSBError");
                Check(error.Text == bad.Key && error.BackColor == Color.Red, "refused with '" + bad.Key + "', not '" + error.Text + "'");
                Check(Box().IOState == 0x90, "the box untouched");
            }
        }

        public static void FirmwareFiles()
        {
            Form1 form = Start();
            // Maps each file path to the last message the update is expected to show.
            var cases = new Dictionary<string, string>
            {
                { Firmware("code.hex", 0x15, devCode: 0x85), "The selected file is not recognized!" },
                { Hex("signature.hex", new KeyValuePair<int, byte[]>(122 * 512 + 508, new byte[] { 0x84, 0x15, 0x3D, 0xC3 })), "The selected file is not recognized!" },
                { Firmware("page.hex", 0x15, lastPage: 121), "Invalid file not supported!" },
                { FilePath("broken.hex", new byte[] { 0x41 }), "Invalid File!" },
            };
            foreach (var bad in cases)
            {
                // Cleared so that Seen.Last belongs to this case alone.
                Seen.Clear();
                // The queued answers are "Yes", then the file path, then "OK".
                Answer("Yes", bad.Key, "OK");
                Get<ToolStripMenuItem>(form, "firmwareUpdateToolStripMenuItem").PerformClick();
                Check(Seen.Last() == bad.Value && !Box().Bootloader, Path.GetFileName(bad.Key) + " refused, not: " + Seen.Last());
            }
        }

        public static void OlderFirmwareAsks()
        {
            Form1 form = Start();
            // The file carries version 0x13 while the box reports 0x14. The dialog action clicks
            // FirmwareUpdate and closes, and the final "No" is the reply to the older-version
            // question.
            Answer("Yes", Firmware("old.hex", 0x13), (Action<Form>)(dialog =>
            {
                Get<Button>(dialog, "FirmwareUpdate").PerformClick();
                Press(dialog, "Close");
            }), "No");
            Get<ToolStripMenuItem>(form, "firmwareUpdateToolStripMenuItem").PerformClick();
            Check(Seen[3].StartsWith("You are trying to update the firmware with an older version"), "asked: " + Seen[3]);
            Until(() => !Box().Bootloader && Get<Control>(form, "ControlGroup").Enabled, "back in the application");
            // The version byte is unchanged, and byte 6144 (page 12, where application data
            // starts) is still 0xFF.
            Check(Box().Flash[EmxBox.VERSION_ADDRESS] == 0x14 && Box().Flash[12 * 512] == 0xFF, "nothing written");
        }

        public static void ImportEdidXml()
        {
            Form1 form = Start();
            string hex = BitConverter.ToString(Edid(9)).Replace("-", "");
            string path = FilePath("edid.xml");
            // Bytes 0–127 go to BLOCK0 as 256 hex digits and the rest to BLOCK1.
            File.WriteAllText(path, "<EDID><BLOCK0>" + hex.Substring(0, 256) + "</BLOCK0><BLOCK1>" + hex.Substring(256) + "</BLOCK1></EDID>");
            Answer(path);
            Get<ToolStripMenuItem>(form, "ImportEDIDMenuItem").PerformClick();
            Check(Box().Edid.SequenceEqual(Edid(9)), "the box holds the XML's EDID");
            // A two-byte block must be refused without touching the EDID imported just before.
            File.WriteAllText(path, "<EDID><BLOCK0>00FF</BLOCK0></EDID>");
            Answer(path);
            Get<ToolStripMenuItem>(form, "ImportEDIDMenuItem").PerformClick();
            Check(Get<ToolStripStatusLabel>(form, "LabelUSBError").Text == "Insufficient BlockSize" && Box().Edid.SequenceEqual(Edid(9)), "a short block refused");
        }

        public static void SecondCopyRefuses()
        {
            // Mono names other processes after their runtime: this copy's runtime file carries the runner's name.
            string runtime = Path.Combine(Dir, "GUI.Tests");
            File.Copy(Process.GetCurrentProcess().MainModule.FileName, runtime, true);
            Run("chmod", "+x " + runtime);
            // The "hold" argument is passed so the copy keeps running while this process starts
            // its own Form1.
            Process copy = Process.Start(runtime, typeof(Harness).Assembly.Location + " hold");
            try
            {
                // More than one process by this name means the copy is up alongside the runner.
                Until(() => Process.GetProcessesByName("GUI.Tests").Length > 1, "the second copy");
                Answer("OK");
                Form1 form = new Form1(new string[0]);
                form.Show();
                Check(Seen.Single() == "This application is already running.", "refused");
                Until(() => !form.Visible, "the window to close");
            }
            finally
            {
                // Runs in finally so the held copy does not outlive a failed check.
                copy.Kill();
            }
        }
    }
}
