// Stand-in for Silicon Labs' SLAB_HID_DEVICE library (a Windows DLL that is not here) and for the
// EMX-HD-AUD boxes behind it (a device that is not here either). It has only the members that the
// program calls. The boxes are simulated: each keeps its flash and its state, changes them on every
// output report 3 and reports them back in input reports 1 and 2.
// Settings, read on every call:
//   EMX_HD_AUD_BOXES    how many boxes are attached (default 1)
//   EMX_HD_AUD_DISPLAY  a 256-byte EDID file: the display on the boxes' output (none when unset)
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SLAB_HID_DEVICE
{
    /// <summary>
    /// Routes the library's enumeration, open and report calls to simulated boxes. The list of
    /// boxes is brought to the configured count on every lookup. A box shows under vendor 0x10C4,
    /// with one product ID while its application runs and another while its bootloader runs. A box
    /// flagged as restarting is left out of the next lookup and listed again after it. Hid keeps
    /// one opened box at a time: an input report passes the caller's report ID in byte 0 to
    /// GetReport, and an output report goes to SetReport, which hands it to Boot in bootloader
    /// mode, where flash pages are erased, written and checked.
    /// </summary>
    public enum HID_DEVICE_RESULT_CODE : byte
    {
        HID_DEVICE_SUCCESS = 0x00,
        HID_DEVICE_NOT_FOUND = 0x01,
        HID_DEVICE_NOT_OPENED = 0x02,
        HID_DEVICE_ALREADY_OPENED = 0x03,
        HID_DEVICE_INVALID_BUFFER_SIZE = 0x08
    }

    public static class SLABHIDDevice_DLL
    {
        public static byte HidDevice_GetHidString(uint index, ushort vid, ushort pid, byte hidStringType, StringBuilder str, uint length)
        {
            str.Length = 0;
            EmxBox box = EmxBox.Find(index, vid, pid);
            if (box == null)
            {
                return (byte)HID_DEVICE_RESULT_CODE.HID_DEVICE_NOT_FOUND;
            }
            string[] strings = { "", vid.ToString("X4"), pid.ToString("X4"), "hid#vid_" + vid.ToString("x4") + "&pid_" + pid.ToString("x4") + "#" + index,
                                 box.Serial, "Contoso Devices", "EMX-HD-AUD" };
            string value = strings[hidStringType];
            str.Append(value.Length < length ? value : value.Substring(0, (int)length - 1));
            return (byte)HID_DEVICE_RESULT_CODE.HID_DEVICE_SUCCESS;
        }
    }

    public static class Hid
    {
        private static EmxBox opened;

        public static uint GetNumHidDevices(ushort vid, ushort pid)
        {
            return (uint)EmxBox.Attached(vid, pid).Count;
        }

        public static byte GetHidAttributes(uint index, ushort vid, ushort pid, ref ushort vendorID, ref ushort productID, ref ushort release)
        {
            if (EmxBox.Find(index, vid, pid) == null)
            {
                return (byte)HID_DEVICE_RESULT_CODE.HID_DEVICE_NOT_FOUND;
            }
            vendorID = vid;
            productID = pid;
            release = 0x0100;
            return (byte)HID_DEVICE_RESULT_CODE.HID_DEVICE_SUCCESS;
        }

        /// <summary>
        /// This stub always gives version 1.0.1, whereas the real library reports the version of
        /// the DLL it loaded.
        /// </summary>
        public static byte GetHidLibraryVersion(ref byte major, ref byte minor, ref int release)
        {
            major = 1;
            minor = 0;
            release = 1;
            return (byte)HID_DEVICE_RESULT_CODE.HID_DEVICE_SUCCESS;
        }

        /// <summary>
        /// numInputBuffers is ignored in this stub, whereas the real library uses it to set how
        /// many input reports are buffered for the opened device.
        /// </summary>
        public static byte Open(uint index, ushort vid, ushort pid, uint numInputBuffers)
        {
            if (opened != null)
            {
                return (byte)HID_DEVICE_RESULT_CODE.HID_DEVICE_ALREADY_OPENED;
            }
            opened = EmxBox.Find(index, vid, pid);
            return (byte)(opened == null ? HID_DEVICE_RESULT_CODE.HID_DEVICE_NOT_FOUND : HID_DEVICE_RESULT_CODE.HID_DEVICE_SUCCESS);
        }

        public static int IsOpened()
        {
            return opened != null ? 1 : 0;
        }

        public static byte Close()
        {
            byte status = FlushBuffers();
            opened = null;
            return status;
        }

        public static byte FlushBuffers()
        {
            return (byte)(opened == null ? HID_DEVICE_RESULT_CODE.HID_DEVICE_NOT_OPENED : HID_DEVICE_RESULT_CODE.HID_DEVICE_SUCCESS);
        }

        public static byte CancelIo()
        {
            return FlushBuffers();
        }

        /// <summary>
        /// This stub ignores both timeouts, unlike the real library, which applies them to later
        /// get-report and set-report calls.
        /// </summary>
        public static void SetTimeouts(uint getReportTimeout, uint setReportTimeout)
        {
        }

        public static uint GetInputReportBufferLength()
        {
            return opened == null ? 0 : (uint)EmxBox.REPORT_SIZE;
        }

        public static uint GetOutputReportBufferLength()
        {
            return GetInputReportBufferLength();
        }

        public static uint GetFeatureReportBufferLength()
        {
            return 0;
        }

        public static byte GetInputReport_Control(byte[] buffer, uint bufferSize)
        {
            return Transfer(buffer, bufferSize, false);
        }

        public static byte SetOutputReport_Control(byte[] buffer, uint bufferSize)
        {
            return Transfer(buffer, bufferSize, true);
        }

        private static byte Transfer(byte[] buffer, uint bufferSize, bool output)
        {
            if (opened == null)
            {
                return (byte)HID_DEVICE_RESULT_CODE.HID_DEVICE_NOT_OPENED;
            }
            if (bufferSize > buffer.Length || bufferSize > EmxBox.REPORT_SIZE)
            {
                return (byte)HID_DEVICE_RESULT_CODE.HID_DEVICE_INVALID_BUFFER_SIZE;
            }
            byte[] report = new byte[EmxBox.REPORT_SIZE];
            if (output)
            {
                Array.Copy(buffer, report, bufferSize);
                opened.SetReport(report);
            }
            else
            {
                report[0] = buffer[0];
                opened.GetReport(report);
                Array.Copy(report, buffer, bufferSize);
            }
            return (byte)HID_DEVICE_RESULT_CODE.HID_DEVICE_SUCCESS;
        }
    }

    // One simulated box: a C8051F380 with 126 flash pages of 512 bytes, its bootloader and its application.
    public class EmxBox
    {
        public const int REPORT_SIZE = 0x3F;
        public const int PAGE_SIZE = 512;
        public const int SIGNATURE_PAGE = 122;
        public const int VERSION_ADDRESS = SIGNATURE_PAGE * PAGE_SIZE + 509;
        public const byte BOOTLOADER_VERSION = 0x10;

        public static readonly List<EmxBox> Boxes = new List<EmxBox>();

        public byte[] Flash = new byte[126 * PAGE_SIZE];
        public bool Bootloader;
        public bool Locked;
        public bool Restarting;     // gone from the bus for one look after a restart
        public byte IOState;        // bit0 HDMI mute, bit1 emulate, bit2 learning, bit4 source HPD, bits 6-7 audio EDID
        public byte IOState1;       // bit0 encryption off, bit1 HDCP video, bit2 multi-channel, bit3 audio, bit4 video, bit5 extracted mute, bit7 DDC off
        public byte HPDSetting;     // bit7 monitor the output's HPD
        public byte ResetSource = 0x02;
        public byte Node0 = 1, Node1 = 1;
        public int Temperature = 357, Supply = 1003, Source5V = 930;  // 10-bit A/D readings: 25 C, 5.0 V, 5.0 V
        public byte[] Hdcp = new byte[27];                             // An, Aksv, Bksv, Bcaps, Tx Ri, Rx Ri, successes, failures
        public string Name, Serial = "NOTSET-YET";
        public byte[] Edid, Received;
        private int edidOffset;
        private byte lastCommand;
        private int pageCrc;

        public EmxBox()
        {
            for (int i = 0; i < Flash.Length; i++)
            {
                Flash[i] = 0xFF;
            }
            byte[] tail = { 0x84, 0x14, 0x3D, 0xC2 };   // device code, application version 1.4, signature
            Array.Copy(tail, 0, Flash, VERSION_ADDRESS - 1, 4);
            PowerOn();
        }

        public static List<EmxBox> Attached(ushort vid, ushort pid)
        {
            int count;
            if (!int.TryParse(Environment.GetEnvironmentVariable("EMX_HD_AUD_BOXES"), out count))
            {
                count = 1;
            }
            while (Boxes.Count < count)
            {
                Boxes.Add(new EmxBox());
            }
            if (Boxes.Count > count)
            {
                Boxes.RemoveRange(count, Boxes.Count - count);
            }
            List<EmxBox> found = Boxes.FindAll(box => vid == 0x10C4 && pid == (box.Bootloader ? 0x8863 : 0x87BE));
            List<EmxBox> ready = found.FindAll(box => !box.Restarting);
            found.ForEach(box => box.Restarting = false);
            return ready;
        }

        public static EmxBox Find(uint index, ushort vid, ushort pid)
        {
            List<EmxBox> boxes = Attached(vid, pid);
            return index < boxes.Count ? boxes[(int)index] : null;
        }

        // The EDID of the display on the output, or null when none is connected.
        public static byte[] Display()
        {
            string file = Environment.GetEnvironmentVariable("EMX_HD_AUD_DISPLAY");
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return null;
            }
            byte[] edid = new byte[256], data = File.ReadAllBytes(file);
            Array.Copy(data, edid, Math.Min(256, data.Length));
            return edid;
        }

        private void PowerOn()
        {
            IOState = 0x90;                  // pass-thru video and audio, source HPD high
            IOState1 = 0x00;                 // encryption on, no input
            HPDSetting = 0x00;
            Name = "HD-AUD  ";
            Edid = new byte[256];
            byte[] block = { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x15, 0xB8, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00,
                             0x01, 0x1A, 0x01, 0x03, 0x80, 0x30, 0x1B, 0x78, 0x0A, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                             0x00, 0x00, 0x00, 0x21, 0x08, 0x00 };
            Array.Copy(block, Edid, block.Length);
            for (int i = 0; i < 127; i++)
            {
                Edid[127] -= Edid[i];
            }
            Received = (byte[])Edid.Clone();
        }

        public void GetReport(byte[] report)
        {
            if (Bootloader)
            {
                report[1] = lastCommand;
                report[2] = (byte)(pageCrc >> 8);
                report[3] = (byte)pageCrc;
                report[4] = BOOTLOADER_VERSION;
                report[6] = Flash[VERSION_ADDRESS];
                return;
            }
            byte[] display = Display();
            if (report[0] == 0x01)
            {
                report[1] = Flash[VERSION_ADDRESS];
                report[2] = (byte)(IOState | (display != null ? 0x08 : 0x00));
                report[3] = IOState1;
                report[4] = HPDSetting;
                int[] readings = { Temperature, Supply, Source5V };
                for (int i = 0; i < 3; i++)
                {
                    report[5 + i * 2] = (byte)(readings[i] >> 8);
                    report[6 + i * 2] = (byte)readings[i];
                }
                report[11] = ResetSource;
                Encoding.ASCII.GetBytes(Name, 0, 8, report, 12);
                report[33] = Node0;
                report[34] = Node1;
                IOState |= 0x10;             // a cycled source HPD is high again after one report
            }
            else if (report[0] == 0x02)
            {
                byte[] edid = (IOState & 0x02) != 0 ? Edid : (display ?? new byte[256]);
                report[1] = 0xAA;
                report[2] = (byte)edidOffset;
                Array.Copy(edid, edidOffset, report, 3, 32);
                Array.Copy(Hdcp, 0, report, 35, Hdcp.Length);
                edidOffset = (edidOffset + 32) % 256;
            }
        }

        public void SetReport(byte[] report)
        {
            if (Bootloader)
            {
                Boot(report);
                return;
            }
            byte[] display = Display();
            switch (report[1])
            {
                case 0x01: PowerOn(); Restarting = true; break;
                case 0x02: if (display != null) { Edid = display; Received = (byte[])display.Clone(); } break;
                case 0x03: Array.Copy(report, 4, Received, report[2], Math.Min((int)report[3], 256 - report[2])); break;
                case 0x04: IOState &= 0xFD; break;
                case 0x05: Edid = (byte[])Received.Clone(); break;
                case 0x06: IOState &= 0xEF; break;
                case 0x07: IOState ^= 0x01; break;
                case 0x08: IOState |= 0x02; break;
                case 0x09: IOState1 ^= 0x01; break;
                case 0x0A: IOState1 ^= 0x20; break;
                case 0x0B: if (display != null) { File.WriteAllBytes(Environment.GetEnvironmentVariable("EMX_HD_AUD_DISPLAY"), Edid); } break;
                case 0x0C: IOState1 ^= 0x80; break;
                case 0x0D: HPDSetting ^= 0x80; break;
                case 0x10: IOState = (byte)(IOState & 0x3F); break;
                case 0x20: IOState = (byte)((IOState & 0x3F) | 0x40); break;
                case 0x21: IOState = (byte)((IOState & 0x3F) | 0x80); break;
                case 0x40: Name = Encoding.ASCII.GetString(report, 2, 8); break;
                case 0x7F: Bootloader = true; lastCommand = 0; break;
                case 0x80: Serial = Encoding.ASCII.GetString(report, 2, 10).Trim(); break;
            }
        }

        // The bootloader's commands: [1] command, [2] page, [3] chunk of 58 bytes, [4...] data.
        private void Boot(byte[] report)
        {
            int page = report[2];
            bool allowed = page < 126 && (page >= 12 || !Locked);
            int signature = SIGNATURE_PAGE * PAGE_SIZE + 510;
            lastCommand = report[1];
            switch (report[1])
            {
                case 0x02:
                    for (int i = 0; allowed && i < PAGE_SIZE; i++)
                    {
                        Flash[page * PAGE_SIZE + i] = 0xFF;
                    }
                    break;
                case 0x03:
                    int start = report[3] * 58;
                    allowed &= report[3] < 9;
                    for (int i = 0; allowed && i < (report[3] == 8 ? 48 : 58); i++)
                    {
                        Flash[page * PAGE_SIZE + start + i] &= report[4 + i];
                    }
                    lastCommand = (byte)(report[3] == 8 ? 11 : 7);
                    if (report[3] == 8 && allowed)
                    {
                        pageCrc = 0;
                        for (int i = 0; i < PAGE_SIZE; i++)
                        {
                            pageCrc ^= Flash[page * PAGE_SIZE + i];
                            for (int b = 0; b < 8; b++)
                            {
                                pageCrc = (pageCrc & 1) != 0 ? (pageCrc >> 1) ^ 0x8408 : pageCrc >> 1;
                            }
                        }
                    }
                    break;
                case 0x05:
                    Bootloader = Flash[signature] != 0x3D || Flash[signature + 1] != 0xC2;
                    ResetSource = 0x10;
                    break;
                case 0x06:
                    lastCommand = (byte)(Flash[signature] == 0xFF && Flash[signature + 1] == 0xFF ? 6 : 10);
                    Flash[signature] &= report[8];
                    Flash[signature + 1] &= report[9];
                    break;
                case 0x0C:
                    Locked = true;
                    break;
            }
            if (!allowed && (report[1] == 0x02 || report[1] == 0x03))
            {
                lastCommand = 0x08;
            }
        }
    }
}
