/*
 * Talks to a HID USB device through the SLAB_HID_DEVICE wrapper and mirrors its state into the
 * main form. USBInit stores the Form1 that the other methods log to and update. USBConnectionCheck
 * chooses between the bootloader and application product IDs and selects device 1. The get and
 * send methods then open the device, move one 63-byte control report and close it again on every
 * call. Shared static buffers carry the data: USBGetReport fills InputReport01 and InputReport02
 * and hands them to UpdateForm for decoding, while USBSendReport sends whatever callers placed in
 * OutputReport03 and then zeroes it. ReadHexImage separately loads an Intel HEX file into Memory
 * and marks the 512-byte pages it touches in PageFlags.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using SLAB_HID_DEVICE;

namespace GUI
{
    public partial class USBClass:Form
    {

        /// <summary>
        /// Mixes command codes, report markers and sizes in one enum. In this file only the marker
        /// and size members are read, always through int casts. Several members share a value
        /// (CECPACKETSIZE, EDIDPACKETSIZE and AUDIO2CHN_UPDATE are all 0x20), so turning a value
        /// back into a name cannot tell them apart.
        /// </summary>
        public enum BYTEUPDATE : int
            {
            FACTORY_DEFAULTS_UPDATE = 0x01,
            LEARNEDID_UPDATE = 0x02,
            IMPORTEDID_UPDATE = 0x03,
            BYPASS_UPDATE = 0x04,
            WRITEEDID_UPDATE = 0x05,
            SOURCEHOTPLUG = 0x06,
            HDMIMUTEAUDIO_UPDATE = 0x07,
            EMULATE_UPDATE = 0x08,
            ENCRYPTION_UPDATE = 0x09,
            LRTOSMUTEAUDIO_UPDATE = 0x0A,
            WRITESINKEDID_UPDATE = 0x0B,
            INPUTHDCP_ENABLE = 0x0C,
            SINKHPD_ENABLE = 0x0D,
            AUDIOMULTI_UPDATE = 0x10,
            AUDIO2CHN_UPDATE = 0x20,
            AUDIOBYPASS_UPDATE = 0x21,
            DEVICE_NAME_UPDATE = 0x40,
            BOOTLOADER = 0x7F,
            SERIAL_NUMBER_UPDATE = 0x80,
            /// <summary>
            /// UpdateForm compares CECMARKER and EDIDMARKER with byte 1 of input report 2 to choose
            /// between logging CEC traffic and filling the EDID grid.
            /// </summary>
            CECMARKER = 0xA5,
            /// <summary>
            /// One report carries 32 bytes of CEC log, read as 16 flag/data byte pairs starting at
            /// byte 3.
            /// </summary>
            CECPACKETSIZE = 32,
            EDIDMARKER = 0xAA,
            /// <summary>
            /// Each EDID report carries a 32-byte slice, so a 256-byte EDID arrives as eight
            /// reports whose Offset field is 0, 32, and so on up to 224.
            /// </summary>
            EDIDPACKETSIZE = 32,
            /// <summary>
            /// Besides its own meaning, this value is doubled to 512 and passed as the last
            /// argument of every Hid.Open call in this class.
            /// </summary>
            EDIDSIZE = 256,
             }

        /// <summary>
        /// Byte positions inside the 129-byte report buffers. DEVNAMEOFFSET and SNOFFSET index
        /// input report 1 and match the INREPORT1 DevName and USBSerialNumber fields; the rest
        /// index input report 2. Every position read here stays below 63, the number of bytes a
        /// control transfer moves; HDCPFAILURE's two bytes end at index 61.
        /// </summary>
        public enum BYTEOFFSETS : int
        {
            DEVNAMEOFFSET = 12,
            SNOFFSET = 23,
            /// <summary>
            /// EDID and CEC payloads begin right after the id, marker and offset bytes, matching
            /// INREPORT2.EDIDData.
            /// </summary>
            EDIDDATAOFFSET = 3,
            /// <summary>
            /// The HDCP fields sit end to end: 8 bytes at 35, 5 at 43, 5 at 48 and 1 at 53, then
            /// 2-byte values at 54, 56, 58 and 60.
            /// </summary>
            HDCPAUTHOFFSET = 35,
            HDCPAKSVOFFSET = 43,
            HDCPBKSVOFFSET = 48,
            HDCPBCAPSOFFSET = 53,
            HDCPTXRiOFFSET = 54,
            HDCPRXRiOFFSET = 56,
            HDCPSUCCESS = 58,
            HDCPFAILURE = 60

        }

        public enum BLBYTEUPDATE : int 
        {
            CMD_NONE =            0x00,
            CMD_GET_DEVICE_INFO = 0x01,
            CMD_ERASE_PAGE =      0x02,
            CMD_WRITE_PAGE =      0x03,
            CMD_CRC_PAGE =        0x04,
            CMD_SW_RESET =        0x05, /* resets from bootloader to application */
            CMD_WRITE_SIGNATURE = 0x06,
            CMD_OK =              0x07,
            CMD_FAILED =          0x08,
            CMD_UNKNOWN =         0x09,
            CMD_SIGNATURE_UN_ERASED = 0x0A,
            CMD_CRC =                 0x0B,
            CMD_LOCK =                0x0C,
            CMD_BL = 0x0D
        }

        /// <summary>
        /// The members are 0 and 1 by declaration order. USBDeviceMode stores them as UInt32, so
        /// every test casts the member to int first.
        /// </summary>
        public enum DEVMODE : int
        {
            DEVMODE_BOOTLOADER,
            DEVMODE_APPLICATION
        }

        /// <summary>
        /// 0x3F is 63 bytes. This is the length passed to every report transfer and is smaller than
        /// the 129-byte buffers NewReport makes, so only the first 63 bytes of a buffer travel over
        /// USB.
        /// </summary>
        public enum USBREPORTSIZES : int
        {
            INPUTREPORTSIZE = 0x3F,
            OUTPUTREPORTSIZE = 0x3F
        }

        
        // Loader defined values for each used input report

         [StructLayout(LayoutKind.Explicit, Pack = 1)]
#pragma warning disable 0169
        private struct INREPORT1
        {
            /// <summary>
            /// Explicit offsets let Marshal.PtrToStructure copy the front of InputReport01 into
            /// named fields. A single-byte field such as DevName marks only the first byte of a
            /// longer block; UpdateForm reads the 8 name bytes straight from the array.
            /// </summary>
            [FieldOffset(0)]
            public byte Id;

            [FieldOffset(1)]
            public byte Version;

            [FieldOffset(2)]
            public byte IOState;

            [FieldOffset(3)]
            public byte IOState1;

            [FieldOffset(4)]
            public byte USBStatus;

            /// <summary>
            /// The Int16 fields come out of PtrToStructure in the machine's native byte order.
            /// UpdateForm swaps their two bytes, so the byte at offset 5 (or 7, or 9) becomes the
            /// high byte of the A/D count.
            /// </summary>
            [FieldOffset(5)]
            public Int16 ADTempBits;

            [FieldOffset(7)]
            public Int16 ADVoltsBits;

            [FieldOffset(9)]
            public Int16 SOURCE5VBits;

            [FieldOffset(11)]
            public byte ResetSource;

            [FieldOffset(12)]
            public byte DevName;

            [FieldOffset(23)]
            public byte USBSerialNumber;

            /// <summary>
            /// UpdateForm uses Node0 and Node1 directly as indexes into its 12-name state table.
            /// </summary>
            [FieldOffset(33)]
            public byte Node0;

            [FieldOffset(34)]
            public byte Node1;

            [FieldOffset(35)]
            public byte EDIDFlags;

            [FieldOffset(36)]
            public byte EDIDMixMode;

            [FieldOffset(37)]
            public byte EDID;
        }

        /// <summary>
        /// Maps input report 2. Marker decides how bytes 3..34 are read, either as CEC pairs or as
        /// an EDID slice placed at Offset. HDCPData marks the start of the HDCP block at 35.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        private struct INREPORT2
        {
            [FieldOffset(0)]
            public byte Id;

            [FieldOffset(1)]
            public byte Marker;

            /// <summary>
            /// Offset is the EDID byte position of this slice; UpdateForm divides it by 32 to find
            /// the grid row pair.
            /// </summary>
            [FieldOffset(2)]
            public byte Offset;

            [FieldOffset(3)]
            public byte EDIDData;

            [FieldOffset(35)]
            public byte HDCPData;
        }

#pragma warning restore 0169

        /// <summary>
        /// The open, attribute and string calls always use this vendor ID, with HID_PID in
        /// application mode and HID_BLPID in bootloader mode.
        /// </summary>
        public const Int32     HID_VID=0x10C4;         //Vendor ID
        public const Int32     HID_PID=0x87BE;       //Product ID  
        public const Int32     HID_BLPID = 0x8863;
        /// <summary>
        /// Page 12 times 512-byte pages puts APP_START_ADDR at 0x1800 (6144), and ReadHexImage
        /// rejects any data byte below it.
        /// </summary>
        public const Int32     APP_START_PAGE = 0x0C;    //Reserve 6K for the bootloader
        public const Int32     APP_END_PAGE = 0x7A; //start of 128k flash
        public const Int32     PAGE_SIZE = 0x200;        //Memory buffer size.                                                        
        public const Int32     APP_START_ADDR = (APP_START_PAGE * PAGE_SIZE);
        /// <summary>
        /// 0x7E pages of 512 bytes is 64512 (0xFC00) bytes. Memory has exactly this size and
        /// ReadHexImage rejects addresses at or above it, so valid data addresses run from 0x1800
        /// to 0xFBFF.
        /// </summary>
        public const Int32     MEMORY_SIZE = (0x7E * PAGE_SIZE); //maximum size of a 8051F380
        public const Int32    MCU_C8051F34X_64K = 132;
        /// <summary>
        /// Mirrors the VRef checkbox on each UpdateForm pass and selects 3.3 instead of 2.43 as the
        /// reference for the temperature and supply readings.
        /// </summary>
        public static bool vReference = false;
        /// <summary>
        /// Stays true while UpdateForm writes to controls. USBSendReport does nothing while it is
        /// set, so no output report goes out during a refresh; UpdateForm's finally block clears it
        /// even when the refresh fails.
        /// </summary>
        public static bool FormUpdating = false;

        public const Int32 REF_SIGNATURE = 15810;
        /// <summary>
        /// All six lengths equal 63, the USBREPORTSIZES value that the transfer calls in this class
        /// pass directly.
        /// </summary>
        public const Int32 InputReport01Len = (int)(USBREPORTSIZES.INPUTREPORTSIZE);
        public const Int32 InputReport02Len = (int)(USBREPORTSIZES.INPUTREPORTSIZE);
        public const Int32 OutputReport03Len = (int)(USBREPORTSIZES.OUTPUTREPORTSIZE);
        public const Int32 OutputReport04Len = (int)(USBREPORTSIZES.OUTPUTREPORTSIZE);
        public const Int32 OutputReport05Len = (int)(USBREPORTSIZES.OUTPUTREPORTSIZE);
        public const Int32 OutputReport06Len = (int)(USBREPORTSIZES.OUTPUTREPORTSIZE);

        /// <summary>
        /// Set once by USBInit. Every method that logs or touches controls dereferences it, so
        /// USBInit must run before any of them.
        /// </summary>
        private static Form1 _mainForm;

        /// <summary>
        /// USBConnectionCheck clears it. USBGetReport and USBGetReport1 set it whenever Hid.Open
        /// succeeded, whether or not the report transfer itself succeeded.
        /// </summary>
        public static bool USBGetSuccess = false;
        /// <summary>
        /// Holds the number of matching devices found by the last USBConnectionCheck.
        /// LastUSBDevicesFound is only ever reset to 0 in this class.
        /// </summary>
        public static UInt32 USBDevicesAttached = 0;
        public static UInt32 LastUSBDevicesFound = 0;
        /// <summary>
        /// 1-based, with 0 meaning no device. Methods taking DevIdx subtract 1 before each HID
        /// call, so they expect this 1-based numbering; a DevIdx of 0 would wrap to uint.MaxValue
        /// when decremented.
        /// </summary>
        public static UInt32 SelectedUSBDevice = 0;
        /// <summary>
        /// Starts in bootloader mode until USBConnectionCheck overwrites it. It decides which
        /// product ID every open uses and whether report 2 is read and UpdateForm decodes anything.
        /// </summary>
        public static UInt32 USBDeviceMode = (int)DEVMODE.DEVMODE_BOOTLOADER;

        /// <summary>
        /// ReadHexImage fills this image at each record's address. Nothing in this class clears it,
        /// so a later load keeps bytes from an earlier one wherever it does not overwrite them.
        /// </summary>
        public static Byte[] Memory = new Byte[MEMORY_SIZE];
        /// <summary>
        /// One flag per 512-byte page (126 pages, index = address &gt;&gt; 9). Each page that a
        /// data record touches is set to 1, and no flag is ever reset here.
        /// </summary>
        public static Byte[] PageFlags = new Byte[126];

        public static Int32 pageCRC;
        public static Int32 New_FW_HB = 0;
        public static Int32 New_FW_LB = 0;

        public static UInt32 Current_FW_HB = 0;
        public static UInt32 Current_FW_LB = 0;

        public static Int32 DevCode = 0;
        public static Int32 FileSig = 0;

        //Define USB data buffers
        public static byte[] InputReport01 = NewReport(0x01);
        /// <summary>
        /// NewReport creates each buffer with its report id at index 0. The get and send methods
        /// still rewrite index 0 before each transfer, because USBSendReport zeroes report 3
        /// afterwards.
        /// </summary>
        public static byte[] InputReport02 = NewReport(0x02);
        public static byte[] OutputReport03 = NewReport(0x03);
        public static byte[] OutputReport04 = NewReport(0x04);
        public static byte[] OutputReport05 = NewReport(0x05);
        public static byte[] OutputReport06 = NewReport(0x06);

        /// <summary>
        /// Returns a zeroed 129-byte array holding the report id in byte 0. That leaves room beyond
        /// the 63 bytes moved per transfer, so only indexes 0..62 are ever sent or read into.
        /// </summary>
        private static byte[] NewReport(byte id)
        {
            byte[] report = new Byte[129];
            report[0] = id;
            return report;
        }

        /// <summary>
        /// Decodes the last copies of report 1 and report 2 into the form's controls. Ver is the
        /// lowest firmware version for which EDID writing and firmware update stay enabled. Only
        /// ArgumentOutOfRangeException is caught, and the error label is cleared only after a
        /// complete pass.
        /// </summary>
        private static void UpdateForm(int Ver)
        {
            try
            {
            FormUpdating = true;
            // In bootloader mode the whole decode is skipped; only FormUpdating is set and then
            // cleared.
            if (USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION)
            {
                            // Pins the buffer so PtrToStructure can read it by address, copies its
                            // first bytes into an INREPORT1 value, and then unpins it. data is a
                            // copy, so later changes to InputReport01 do not reach it.
                            GCHandle pinnedData = GCHandle.Alloc(InputReport01,
                                                                  GCHandleType.Pinned);
                            INREPORT1 data = (INREPORT1)
                                Marshal.PtrToStructure(pinnedData.AddrOfPinnedObject(),
                                typeof(INREPORT1));
                            pinnedData.Free();

                            // This only disables the items. A device below Ver loses the EDID
                            // write and firmware update menu items, and nothing in this method
                            // turns them back on.
                            if (data.Version < Ver) // do not allow writes for old versions
                            {
                                _mainForm.writeEDIDToolStripMenuItem.Enabled = false;
                                _mainForm.firmwareUpdateToolStripMenuItem.Enabled = false;
                            }
                            // 0x14 is compared with the raw version byte. Versions below it get
                            // the sink HPD button and its label disabled.
                            if (data.Version >= 0x14) //enable HPD virtualization button for versions 2.0 and higher
                            {
                                _mainForm.SinkHPDEnable.Enabled = true;
                                _mainForm.LabelSinkHPDEnableButton.Enabled = true;
                            }
                            else
                            {
                                _mainForm.SinkHPDEnable.Enabled = false;
                                _mainForm.LabelSinkHPDEnableButton.Enabled = false;
                            }

                            // Copied here, before the readings below are computed, so the chosen
                            // reference takes effect in this same pass.
                            if (_mainForm.VRef.Checked == true)
                            {
                                vReference = true;
                            }
                            else
                            {
                                vReference = false;
                            }

                            // Leaves the name box alone while it has focus, so a refresh does not
                            // overwrite what is being typed.
                            if (!_mainForm.DeviceName.Focused)
                            {
                                _mainForm.DeviceName.Text = "";
                                // A capacity of 8 sets the loop count: the eight bytes at indexes
                                // 12..19 become characters with the same code, zero bytes
                                // included. Inserting at j++ is the same as appending in order.
                                StringBuilder DevNameStr = new StringBuilder(8);
                                for (int i = 0, j = 0; i < DevNameStr.Capacity; i++)
                                {
                                    DevNameStr.Insert(j++, (Convert.ToChar(InputReport01[i + (int)BYTEOFFSETS.DEVNAMEOFFSET])));
                                }
                                _mainForm.DeviceName.Text = DevNameStr.ToString();

                    }

                    // The node bytes index this 12-entry table directly, so values 0..11 each
                    // select a name.
                    string[] nodeStates = { "Init", 
                                          "Idle", 
                                          "Wait Ready", 
                                          "Wait Stream", 
                                          "Stream", 
                                          "Stop",
                                          "Wait Rx",
                                          "Compute",
                                          "Validate",
                                          "Wait RDY",
                                          "Authenticated",
                                          "Checking"};
                    // These names are copied to Node0_ and Node1_ at the end of a successful pass.
                    _mainForm.Node0.Text = nodeStates[data.Node0];
                    _mainForm.Node1.Text = nodeStates[data.Node1];

                    // IOState bit 0 drives the HDMI mute button: when the bit is set, the button
                    // shows as pressed with a bold label.
                    switch (data.IOState & 0x01)
                    {
                        case 0: _mainForm.HDMIMutePB.Checked = false;
                            _mainForm.HDMIMutePB.ImageIndex = 0;
                            _mainForm.LabelHDMIMuteButton.Font = new Font(_mainForm.LabelHDMIMuteButton.Font, FontStyle.Regular);
                            break;
                        case 1: _mainForm.HDMIMutePB.Checked = true;
                            _mainForm.HDMIMutePB.ImageIndex = 1;
                            _mainForm.LabelHDMIMuteButton.Font = new Font(_mainForm.LabelHDMIMuteButton.Font, FontStyle.Bold);
                            break;
                    }

                    // Bit 1 chooses bypass (0) or emulate (1). Audio bypass is usable only in
                    // bypass mode, so its button and label are disabled when the bit is 1.
                    switch ((data.IOState & 0x02) >> 1)
                    {
                        case 0: _mainForm.BypassPB.Checked = true;
                            _mainForm.EmulatePB.Checked = false;
                            _mainForm.AudioBypassPB.Enabled = true;
                            _mainForm.LabelAudioBypassPB.Enabled = true;
                            _mainForm.LabelBypassPB.Font = new Font(_mainForm.LabelBypassPB.Font, FontStyle.Bold);
                            _mainForm.LabelEmulatePB.Font = new Font(_mainForm.LabelEmulatePB.Font, FontStyle.Regular);
                            _mainForm.BypassPB.ImageIndex = 1;
                            _mainForm.EmulatePB.ImageIndex = 0;
                            break;
                        case 1: _mainForm.BypassPB.Checked = false;
                            _mainForm.EmulatePB.Checked = true;
                            _mainForm.AudioBypassPB.Enabled = false;
                            _mainForm.LabelAudioBypassPB.Enabled = false;
                            _mainForm.LabelBypassPB.Font = new Font(_mainForm.LabelBypassPB.Font, FontStyle.Regular);
                            _mainForm.LabelEmulatePB.Font = new Font(_mainForm.LabelEmulatePB.Font, FontStyle.Bold);
                            _mainForm.BypassPB.ImageIndex = 0;
                            _mainForm.EmulatePB.ImageIndex = 2;
                            break;
                    }

                    // Bit 2 drives the learn-EDID button in the same way bit 0 drives HDMI mute.
                    switch ((data.IOState & 0x04) >> 2)
                    {
                        case 0: _mainForm.LearnEDIDPB.Checked = false;
                            _mainForm.LearnEDIDPB.ImageIndex = 0;
                            _mainForm.LabelLearnEDIDPB.Font = new Font(_mainForm.LabelLearnEDIDPB.Font, FontStyle.Regular);
                            break;
                        case 1: _mainForm.LearnEDIDPB.Checked = true;
                            _mainForm.LearnEDIDPB.ImageIndex = 1;
                            _mainForm.LabelLearnEDIDPB.Font = new Font(_mainForm.LabelLearnEDIDPB.Font, FontStyle.Bold);
                            break;
                    }

                    // Bit 3 changes the sink HPD LED only on a transition, checking the current
                    // Checked state first, so an unchanged state does not rewrite the label on
                    // every poll.
                    switch ((data.IOState & 0x08) >> 3)
                    {
                        case 0: if (_mainForm.SinkHPDLED.Checked)
                            {
                                _mainForm.SinkHPDLED.Checked = false;
                                _mainForm.SinkHPDLED.ImageIndex = 3;
                                _mainForm.LabelSinkHPD.Text = "Disconnected";
                            }
                            break;
                        case 1: if (!_mainForm.SinkHPDLED.Checked)
                            {
                                _mainForm.SinkHPDLED.Checked = true;
                                _mainForm.SinkHPDLED.ImageIndex = 1;
                                _mainForm.LabelSinkHPD.Text = "Connected";
                            }
                            break;
                    }

                    // Bit 4 likewise updates the source HPD button only when its ImageIndex
                    // differs. In both cases Checked ends up false; only the image shows the
                    // state.
                    switch ((data.IOState & 0x10) >> 4)
                    {
                        case 0: if (_mainForm.SrcHPDPB.ImageIndex != 0)
                            {
                                _mainForm.SrcHPDPB.Checked = false;
                                _mainForm.SrcHPDPB.ImageIndex = 0;
                            }
                            break;
                        case 1: if (_mainForm.SrcHPDPB.ImageIndex == 1)
                            {
                            }
                            else
                            {
                                _mainForm.SrcHPDPB.Checked = false;
                                _mainForm.SrcHPDPB.ImageIndex = 1;
                            }
                            break;
                    }

                    // Bits 6 and 7 form a two-bit audio mode: 0 is multichannel, 1 is two-channel
                    // and 2 is audio bypass. Value 3 matches no case, so the audio buttons keep
                    // their previous look. Only the selected button's Checked is set here.
                    switch ((data.IOState & 0xC0) >> 6)
                    {
                        case 0: _mainForm.MultiPB.Checked = true;
                            _mainForm.LabelMultiPB.Font = new Font(_mainForm.LabelMultiPB.Font, FontStyle.Bold);
                            _mainForm.Label2ChnPB.Font = new Font(_mainForm.Label2ChnPB.Font, FontStyle.Regular);
                            _mainForm.LabelAudioBypassPB.Font = new Font(_mainForm.LabelAudioBypassPB.Font, FontStyle.Regular);
                            _mainForm.MultiPB.ImageIndex = 2;
                            _mainForm.Chn2PB.ImageIndex = 0;
                            _mainForm.AudioBypassPB.ImageIndex = 0;
                            break;
                        case 1: _mainForm.Chn2PB.Checked = true;
                            _mainForm.LabelMultiPB.Font = new Font(_mainForm.LabelMultiPB.Font, FontStyle.Regular);
                            _mainForm.Label2ChnPB.Font = new Font(_mainForm.Label2ChnPB.Font, FontStyle.Bold);
                            _mainForm.LabelAudioBypassPB.Font = new Font(_mainForm.LabelAudioBypassPB.Font, FontStyle.Regular);
                            _mainForm.MultiPB.ImageIndex = 0;
                            _mainForm.Chn2PB.ImageIndex = 3;
                            _mainForm.AudioBypassPB.ImageIndex = 0;
                            break;
                        case 2: _mainForm.AudioBypassPB.Checked = true;
                            _mainForm.LabelMultiPB.Font = new Font(_mainForm.LabelMultiPB.Font, FontStyle.Regular);
                            _mainForm.Label2ChnPB.Font = new Font(_mainForm.Label2ChnPB.Font, FontStyle.Regular);
                            _mainForm.LabelAudioBypassPB.Font = new Font(_mainForm.LabelAudioBypassPB.Font, FontStyle.Bold);
                            _mainForm.MultiPB.ImageIndex = 0;
                            _mainForm.Chn2PB.ImageIndex = 0;
                            _mainForm.AudioBypassPB.ImageIndex = 1;
                            break;
                    }

                    // IOState1 bit 0 is inverted: 0 checks the encryption box and 1 clears it.
                    switch (data.IOState1 & 0x01)
                    {
                        case 0x00: _mainForm.Encryption.Checked = true;
                            break;
                        case 0x01: _mainForm.Encryption.Checked = false;
                            break;
                    }

                    // Bit 4 says whether video is present. If it is not, every video and audio LED
                    // goes to the no-video/no-audio look. If it is, bit 1 picks HDCP (1) or
                    // non-HDCP video, bit 3 says whether audio is present, and bit 2 picks
                    // multichannel (1) or two-channel audio. For example, 0x1E gives video, HDCP,
                    // audio present and multichannel.
                    switch ((data.IOState1 & 0x10) >> 4)
                    {
                        // Without video, the no-video and no-audio LEDs are shown and enabled,
                        // while the HDCP, non-HDCP, two-channel and multichannel LEDs are dimmed
                        // and disabled.
                        case 0: _mainForm.NoVideoLED.ImageIndex = 3;
                            _mainForm.NoVideoLED.Enabled = true;
                            _mainForm.LabelNoVideo.Enabled = true;
                            _mainForm.HDCPVideoLED.ImageIndex = 0x00;
                            _mainForm.HDCPVideoLED.Enabled = false;
                            _mainForm.LabelHDCPVideo.Enabled = false;
                            _mainForm.NOHDCPVideoLED.ImageIndex = 0;
                            _mainForm.NOHDCPVideoLED.Enabled = false;
                            _mainForm.LabelNoHDCPVideo.Enabled = false;
                            _mainForm.NoAudioLED.ImageIndex = 1;
                            _mainForm.NoAudioLED.Enabled = true;
                            _mainForm.LabelNoAudio.Enabled = true;
                            _mainForm.CHN2LED.ImageIndex = 4;
                            _mainForm.CHN2LED.Enabled = false;
                            _mainForm.Label2CHNLED.Enabled = false;
                            _mainForm.MultiLED.ImageIndex = 2;
                            _mainForm.MultiLED.Enabled = false;
                            _mainForm.LabelMultiLED.Enabled = false;
                            break;
                        case 1: _mainForm.NoVideoLED.ImageIndex = 2;
                            _mainForm.NoVideoLED.Enabled = false;
                            _mainForm.LabelNoVideo.Enabled = false;
                            switch ((data.IOState1 & 0x02) >> 1)
                            {
                                case 0: _mainForm.NOHDCPVideoLED.ImageIndex = 1;
                                    _mainForm.NOHDCPVideoLED.Enabled = true;
                                    _mainForm.LabelNoHDCPVideo.Enabled = true;
                                    _mainForm.HDCPVideoLED.ImageIndex = 0;
                                    _mainForm.HDCPVideoLED.Enabled = false;
                                    _mainForm.LabelHDCPVideo.Enabled = false;
                                    break;
                                case 1: _mainForm.NOHDCPVideoLED.ImageIndex = 0;
                                    _mainForm.NOHDCPVideoLED.Enabled = false;
                                    _mainForm.LabelNoHDCPVideo.Enabled = false;
                                    _mainForm.HDCPVideoLED.ImageIndex = 1;
                                    _mainForm.HDCPVideoLED.Enabled = true;
                                    _mainForm.LabelHDCPVideo.Enabled = true;
                                    break;
                            }
                            if (((data.IOState1 & 0x10) >> 4) == 1)
                            {
                                switch ((data.IOState1 & 0x08) >> 3)
                                {
                                    case 0: _mainForm.NoAudioLED.ImageIndex = 1;
                                        _mainForm.NoAudioLED.Enabled = true;
                                        _mainForm.LabelNoAudio.Enabled = true;
                                        _mainForm.CHN2LED.ImageIndex = 4;
                                        _mainForm.CHN2LED.Enabled = false;
                                        _mainForm.Label2CHNLED.Enabled = false;
                                        _mainForm.MultiLED.ImageIndex = 2;
                                        _mainForm.MultiLED.Enabled = false;
                                        _mainForm.LabelMultiLED.Enabled = false;
                                        break;
                                    case 1: switch ((data.IOState1 & 0x04) >> 2)
                                        {
                                            case 0: _mainForm.NoAudioLED.ImageIndex = 0;
                                                _mainForm.NoAudioLED.Enabled = false;
                                                _mainForm.LabelNoAudio.Enabled = false;
                                                _mainForm.CHN2LED.ImageIndex = 5;
                                                _mainForm.CHN2LED.Enabled = true;
                                                _mainForm.Label2CHNLED.Enabled = true;
                                                _mainForm.MultiLED.ImageIndex = 2;
                                                _mainForm.MultiLED.Enabled = false;
                                                _mainForm.LabelMultiLED.Enabled = false;
                                                break;
                                            case 1: _mainForm.NoAudioLED.ImageIndex = 0;
                                                _mainForm.NoAudioLED.Enabled = false;
                                                _mainForm.LabelNoAudio.Enabled = false;
                                                _mainForm.CHN2LED.ImageIndex = 4;
                                                _mainForm.CHN2LED.Enabled = false;
                                                _mainForm.Label2CHNLED.Enabled = false;
                                                _mainForm.MultiLED.ImageIndex = 3;
                                                _mainForm.MultiLED.Enabled = true;
                                                _mainForm.LabelMultiLED.Enabled = true;
                                                break;
                                        }
                                        break;
                                }
                            }
                            break;
                    }


                    // Bit 5 drives the LRTOS mute button the same way IOState bit 0 drives HDMI
                    // mute.
                    switch ((data.IOState1 & 0x20) >> 5)
                    {
                        case 0: _mainForm.LRTOSMutePB.Checked = false;
                            _mainForm.LRTOSMutePB.ImageIndex = 0;
                            _mainForm.LabelLRTOSMuteButton.Font = new Font(_mainForm.LabelLRTOSMuteButton.Font, FontStyle.Regular);
                            break;
                        case 1: _mainForm.LRTOSMutePB.Checked = true;
                            _mainForm.LRTOSMutePB.ImageIndex = 1;
                            _mainForm.LabelLRTOSMuteButton.Font = new Font(_mainForm.LabelLRTOSMuteButton.Font, FontStyle.Bold);
                            break;
                    }

                    // Bit 7 drives the input HDCP button: 0 gives the label "Disable DDC" and 1
                    // gives "Enable DDC". The fonts for this label and the sink HPD label are
                    // derived from the LRTOS label's font.
                    switch ((data.IOState1 & 0x80) >> 7)
                    {
                        case 0: _mainForm.InputHDCPEnable.Checked = false;
                            _mainForm.InputHDCPEnable.ImageIndex = 0;
                            _mainForm.LabelInputHDCPEnableButton.Font = new Font(_mainForm.LabelLRTOSMuteButton.Font, FontStyle.Regular);
                            _mainForm.LabelInputHDCPEnableButton.Text = "Disable DDC";
                            break;
                        case 1: _mainForm.InputHDCPEnable.Checked = true;
                            _mainForm.InputHDCPEnable.ImageIndex = 1;
                            _mainForm.LabelInputHDCPEnableButton.Font = new Font(_mainForm.LabelLRTOSMuteButton.Font, FontStyle.Bold);
                            _mainForm.LabelInputHDCPEnableButton.Text = "Enable DDC";
                            break;
                    }

                    // USBStatus bit 7 sets the sink HPD enable button whether or not the version
                    // check above enabled it.
                    switch ((data.USBStatus & 0x80) >> 7)
                    {
                        case 0: _mainForm.SinkHPDEnable.Checked = false;
                            _mainForm.SinkHPDEnable.ImageIndex = 0;
                            _mainForm.LabelSinkHPDEnableButton.Font = new Font(_mainForm.LabelLRTOSMuteButton.Font, FontStyle.Regular);
                            _mainForm.LabelSinkHPDEnableButton.Text = "Ignore HPD";
                            break;
                        case 1: _mainForm.SinkHPDEnable.Checked = true;
                            _mainForm.SinkHPDEnable.ImageIndex = 1;
                            _mainForm.LabelSinkHPDEnableButton.Font = new Font(_mainForm.LabelLRTOSMuteButton.Font, FontStyle.Bold);
                            _mainForm.LabelSinkHPDEnableButton.Text = "Monitor HPD";
                            break;
                    }

                    // Scale factors for turning 10-bit counts (0..1023) into readings. vref
                    // follows the VRef checkbox; r2, vto and tc are used exactly as given.
                    double r2 = 2.0991735537190084;
                    double vref = vReference ? 3.3 : 2.43;
                    double ad_bits = 1023;
                    double vto = 0.776;
                    double tc = 0.00286;

                    // Temperature: swap the bytes, scale the count to volts, subtract vto, divide
                    // by tc and convert to Fahrenheit. For example, with vref 2.43 and ADT 350:
                    // 350/1023*2.43 = 0.8314, minus 0.776 = 0.0554, divided by 0.00286 = 19.36,
                    // then *1.8 + 32 gives "66.85 F".
                    Int32 ADT = (((data.ADTempBits & 0xFF00) >> 8) | ((data.ADTempBits & 0x00FF) << 8));
                    _mainForm.ADTemp.Text = (((((float)ADT / ad_bits) * vref - vto) / tc * (9.0 / 5.0) + 32)).ToString("F2") + " F";

                    // Supply reading is count/1023 * vref * r2. For example, ADV 512 with vref
                    // 2.43 gives 512/1023*2.43*2.0992 = "2.553 vDC".
                    Int32 ADV = (((data.ADVoltsBits & 0xFF00) >> 8) | ((data.ADVoltsBits & 0x00FF) << 8));
                    _mainForm.ADVolts.Text = ((ADV / (float)1023 * vref * r2)).ToString("F3") + " vDC";

                    // The source 5 V reading always uses 3.3 and a factor of 1.6667, whatever VRef
                    // says. For example, ADV 600 gives 600/1023*3.3*1.6667 = "3.226 vDC".
                    r2 = 1.6666666666666667;
                    vref = 3.3;

                    ADV = (((data.SOURCE5VBits & 0xFF00) >> 8) | ((data.SOURCE5VBits & 0x00FF) << 8));
                    _mainForm.Source5V.Text = ((ADV / (float)1023 * vref * r2)).ToString("F3") + " vDC";


                    // If bit 1 is clear, every set bit is named, from 0x80 down to 0x01. If bit 1
                    // is set, only 'PoV' is shown whatever else is set. The hex byte is appended
                    // in both cases. For example, 0x91 gives " 'USB' 'Sft' 'HW' (91)".
                    _mainForm.ResetSource.Text = "";
                    if ((data.ResetSource & 0x02) == 0)
                    {
                        for (int k = 0x80; k != 0; k >>= 1)
                        {
                            switch (data.ResetSource & k)
                            {
                                case 0x01: _mainForm.ResetSource.Text += " 'HW'";
                                    break;
                                case 0x02: _mainForm.ResetSource.Text += " 'PoV'";
                                    break;
                                case 0x04: _mainForm.ResetSource.Text += " 'Clk'";
                                    break;
                                case 0x08: _mainForm.ResetSource.Text += " 'Dog'";
                                    break;
                                case 0x10: _mainForm.ResetSource.Text += " 'Sft'";
                                    break;
                                case 0x20: _mainForm.ResetSource.Text += " 'Cmp'";
                                    break;
                                case 0x40: _mainForm.ResetSource.Text += " 'Fsh'";
                                    break;
                                case 0x80: _mainForm.ResetSource.Text += " 'USB'";
                                    break;
                            }
                        }
                    }
                    else
                    {
                        _mainForm.ResetSource.Text += " 'PoV'";
                    }
                    _mainForm.ResetSource.Text += (" (" + data.ResetSource.ToString("X2")) + ")";

                    // Set only by the EDID branch, once the last slice of the table has been
                    // written to the grid.
                    bool DecodeEDID = false;
                                    pinnedData = GCHandle.Alloc( InputReport02,
                                                                GCHandleType.Pinned );
                                    // Copied the same way as report 1. Only Marker and Offset are
                                    // read from this copy; the CEC, EDID and HDCP bytes are read
                                    // straight from InputReport02. A marker other than CEC or EDID
                                    // goes straight to the HDCP fields.
                                    INREPORT2 data2 = (INREPORT2) 
                                      Marshal.PtrToStructure(pinnedData.AddrOfPinnedObject(),
                                      typeof(INREPORT2));
                                    pinnedData.Free();
                                    switch (data2.Marker)
                                    {
                                        case (int)BYTEUPDATE.CECMARKER:
                                            string str = "";
                                            bool NewPacket = false;
                                            bool NoAckPending = false;
                                            byte pkt_cnt = 0;

                                            // Walks 16 flag/data pairs at bytes 3..34. Flag bit 7
                                            // starts a packet, bit 6 closes it (printing E) and
                                            // bit 5 prints A. Pairs after a close and before the
                                            // next start print nothing. A one-byte packet is
                                            // labelled PING and data byte 0x36 is tagged Standby.
                                            // For example, flags 0xC0 with data 0x40 print a new
                                            // line, then "<S> 40 (E_)  => PING".
                                            for (int i = 0x03; i < (0x03 + (int)BYTEUPDATE.CECPACKETSIZE); i+=2)
                                            {
                                                str = "";

                                                if((InputReport02[i] & 0x80) != 0)
                                                {
                                                    str += "\n<S> ";
                                                    NewPacket = true;
                                                    NoAckPending = false;
                                                    pkt_cnt = 0;
                                                }

                                                if (NewPacket == true && NoAckPending == false)
                                                {
                                                    str += InputReport02[i+1].ToString("X2")+" ";
                                                    pkt_cnt++;

                                                    if ((InputReport02[i] & 0x40) != 0)
                                                    {
                                                        str += "(E";
                                                        NoAckPending = true;
                                                    }
                                                    else
                                                    {
                                                        str += "(_";
                                                    }
                                                    if ((InputReport02[i] & 0x20) != 0)
                                                    {
                                                        str += "A) ";
                                                    }
                                                    else
                                                    {
                                                        str += "_) ";
                                                    }

                                                    switch (InputReport02[i+1])
                                                    {
                                                        case 0x36: str += "<Standby>";
                                                            break;
                                                    }
                                                }

                                                // Both flags are true only right after bit 6 was
                                                // seen. The packet is closed here, so pkt_cnt holds
                                                // the number of data bytes in it, including the
                                                // first.
                                                if (NoAckPending & NewPacket)
                                                {
                                                    NewPacket = false;
                                                    NoAckPending = false;

                                                    switch (pkt_cnt)
                                                    {
                                                        case 1: str += " => PING";
                                                            break;
                                                    }
                                                }

                                                // Each pair's text is appended even when it is
                                                // empty, so the log gains one line per packet
                                                // started within this report.
                                                _mainForm.SystemLog.AppendText(str);
                                            }    
                                            break;
                                        // Writes the 32 bytes into two 16-column grid rows. The
                                        // row pair is Offset/32*2: the first 16 bytes go on the
                                        // even row and the rest on the next, in columns 1..16. For
                                        // example, offset 224 fills rows 14 and 15.
                                        case (int)BYTEUPDATE.EDIDMARKER:
                                            int row_index = 0;
                                            for (int i = 0; i < (int)BYTEUPDATE.EDIDPACKETSIZE; i++)
                                            {
                                                row_index = (data2.Offset / (int)BYTEUPDATE.EDIDPACKETSIZE) * 2;
                                                if (i > 15)
                                                {
                                                    row_index++;
                                                }

                                                _mainForm.BinInfo.Rows[row_index].Cells[(i % 16) + 1].Value =
                                                InputReport02[i + (int)BYTEOFFSETS.EDIDDATAOFFSET].ToString("X2");

                                                // Only the last two bytes of the slice at offsets
                                                // 224..255 (columns 15 and 16 of row 15) set the
                                                // flag, so decoding runs once the final slice
                                                // arrives. A grid with too few rows throws
                                                // ArgumentOutOfRangeException, which is caught
                                                // below.
                                                if (row_index == 15 && ((i % 16) + 1) > 14)
                                                {
                                                    DecodeEDID = true;
                                                }
                                            }
                                            break;
                                    }

                                    // Runs on the grid as it stands, including rows filled by
                                    // earlier reports.
                                    if (DecodeEDID)
                                    {
                                        _mainForm.DecodeEDID();
                                    }

                                    // Formats the HDCP fields from report 2 as hex. AN and the two
                                    // KSVs have spaces between bytes, BCAPS is a single byte, and
                                    // the 2-byte Ri, success and failure values have no spaces.
                                    StringBuilder HDCPStatus = new StringBuilder(32);
                                    for (int i = (int)BYTEOFFSETS.HDCPAUTHOFFSET;
                                         i < ((int)BYTEOFFSETS.HDCPAUTHOFFSET + 8);
                                         i++)
                                    {
                                        HDCPStatus.Append(InputReport02[i].ToString("X2") + " ");
                                    }

                                    _mainForm.AN.Text = HDCPStatus.ToString();

                                    // Setting Length to 0 empties the builder so it can be reused
                                    // for the next field.
                                    HDCPStatus.Length = 0;
                                    for (int i = (int)BYTEOFFSETS.HDCPAKSVOFFSET;
                                         i < ((int)BYTEOFFSETS.HDCPAKSVOFFSET + 5);
                                         i++)
                                    {
                                        HDCPStatus.Append(InputReport02[i].ToString("X2") + " ");
                                    }
                                    _mainForm.AKSV.Text = HDCPStatus.ToString();


                                    HDCPStatus.Length = 0;
                                    for (int i = (int)BYTEOFFSETS.HDCPBKSVOFFSET;
                                         i < ((int)BYTEOFFSETS.HDCPBKSVOFFSET + 5);
                                         i++)
                                    {
                                        HDCPStatus.Append(InputReport02[i].ToString("X2") + " ");
                                    }
                                    _mainForm.BKSV.Text = HDCPStatus.ToString();

                                    HDCPStatus.Length = 0;
                                    for (int i = (int)BYTEOFFSETS.HDCPBCAPSOFFSET;
                                         i < ((int)BYTEOFFSETS.HDCPBCAPSOFFSET + 1);
                                         i++)
                                    {
                                        HDCPStatus.Append(InputReport02[i].ToString("X2") + " ");
                                    }
                                    _mainForm.BCAPS.Text = HDCPStatus.ToString();


                                    HDCPStatus.Length = 0;
                                    for (int i = (int)BYTEOFFSETS.HDCPTXRiOFFSET;
                                         i < ((int)BYTEOFFSETS.HDCPTXRiOFFSET + 2);
                                         i++)
                                    {
                                        HDCPStatus.Append(InputReport02[i].ToString("X2"));
                                    }
                                    _mainForm.TXRi.Text = HDCPStatus.ToString();


                                    HDCPStatus.Length = 0;
                                    for (int i = (int)BYTEOFFSETS.HDCPRXRiOFFSET;
                                         i < ((int)BYTEOFFSETS.HDCPRXRiOFFSET + 2);
                                         i++)
                                    {
                                        HDCPStatus.Append(InputReport02[i].ToString("X2"));
                                    }
                                    _mainForm.RXRi.Text = HDCPStatus.ToString();

                                    HDCPStatus.Length = 0;
                                    for (int i = (int)BYTEOFFSETS.HDCPSUCCESS;
                                         i < ((int)BYTEOFFSETS.HDCPSUCCESS + 2);
                                         i++)
                                    {
                                        HDCPStatus.Append(InputReport02[i].ToString("X2"));
                                    }
                                    _mainForm.HDCPSuccess.Text = HDCPStatus.ToString();

                                    HDCPStatus.Length = 0;
                                    for (int i = (int)BYTEOFFSETS.HDCPFAILURE;
                                         i < ((int)BYTEOFFSETS.HDCPFAILURE + 2);
                                         i++)
                                    {
                                        HDCPStatus.Append(InputReport02[i].ToString("X2"));
                                    }
                                    _mainForm.HDCPFailure.Text = HDCPStatus.ToString();

                                    HDCPStatus.Length = 0;

                                    // Compares the two Ri strings just built, so PASS means bytes
                                    // 54..55 equal bytes 56..57 exactly.
                                    if (_mainForm.TXRi.Text != _mainForm.RXRi.Text)
                                    {
                                        _mainForm.HDCPPF.ForeColor = Color.White;
                                        _mainForm.HDCPPF.BackColor = Color.Red;
                                        _mainForm.HDCPPF.Font = new Font(_mainForm.LabelHDCPDetect.Font, FontStyle.Bold);
                                        _mainForm.HDCPPF.Text = "FAIL";
                                    }
                                    else
                                    {
                                        _mainForm.HDCPPF.ForeColor = SystemColors.ControlText;
                                        _mainForm.HDCPPF.BackColor = SystemColors.Control;
                                        _mainForm.HDCPPF.Font = new Font(_mainForm.LabelHDCPDetect.Font, FontStyle.Regular);
                                        _mainForm.HDCPPF.Text = "PASS";
                                    }                   

                        // Mirrors the node names into the second pair of labels, and clears the
                        // error label only after every step above finished without an exception.
                        _mainForm.Node1_.Text = _mainForm.Node1.Text;
                        _mainForm.Node0_.Text = _mainForm.Node0.Text;
                        _mainForm.LabelUSBError.Text = "";
                        _mainForm.LabelUSBError.BackColor = SystemColors.Control;
                    }
                }

   #pragma warning disable 0168
            catch (ArgumentOutOfRangeException err)
            {
                // An ArgumentOutOfRangeException from any step leaves the remaining controls
                // unchanged and shows the exception's parameter name in red.
                _mainForm.LabelUSBError.BackColor = Color.Red;
                _mainForm.LabelUSBError.Text = err.ParamName;
            }
            finally
            {
            // Cleared on every exit path, so USBSendReport works again after a failed refresh.
            FormUpdating = false;
            }
        }

        /// <summary>
        /// Must be called first, because it stores the form that every later method logs to or
        /// updates.
        /// </summary>
        public static void USBInit(Form1 mainForm)
        {
            _mainForm = mainForm;
        }

        /// <summary>
        /// Runs only if the device is open. Each stage runs only if the previous one returned 0:
        /// flush buffers, cancel pending I/O, then close.
        /// </summary>
        public static void USBCloseDevice()
        {         
            if (Hid.IsOpened() > 0)
            {
                if (USBStatusCheck((uint)Hid.FlushBuffers()) == 0)
                {
                    _mainForm.Debug("Flushing Buffers\n");
                    if (USBStatusCheck((uint)Hid.CancelIo()) == 0)
                    {
                        _mainForm.Debug("Canceling I/O\n");

                        if (USBStatusCheck(Hid.Close()) == 0)
                        {
                            _mainForm.Debug("Connection Closed\n");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends whatever callers placed in OutputReport03 as report 3 through a control transfer.
        /// It is skipped entirely while UpdateForm runs, and it opens and closes the device around
        /// the single transfer.
        /// </summary>
        public static void USBSendReport(uint DevIdx)
        {
                if (!FormUpdating)
                {
                    _mainForm.Debug("USB Send Report Open - ");
                    // Opens device DevIdx - 1 with the product ID for the current mode; the read
                    // methods use the same open expression.
                    if (USBStatusCheck(Hid.Open(DevIdx - 1, HID_VID, (ushort)(USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION ? HID_PID : HID_BLPID), (int)BYTEUPDATE.EDIDSIZE * 2)) == 0)
                    { 
                        Hid.SetTimeouts(1000, 1000);

                        _mainForm.Debug("Output Report #3 - \n");
                        OutputReport03[0] = 0x03;

                        // Only the first 63 bytes are sent. The status is logged and otherwise
                        // ignored.
                        USBStatusCheck(Hid.SetOutputReport_Control(OutputReport03, (int)USBREPORTSIZES.OUTPUTREPORTSIZE));

                        // Closes straight after the transfer, whatever its status.
                        Hid.Close();

                        _mainForm.Debug("Output Report #3 - \n");
                        // Logs and then zeroes the 63 bytes, so each new command starts from a
                        // cleared buffer. This happens whenever the open succeeded, even if the
                        // send failed.
                        for (int i = 0; i < (int)USBREPORTSIZES.INPUTREPORTSIZE; i++)
                        {
                            _mainForm.Debug(OutputReport03[i].ToString("X2") + " ");
                            OutputReport03[i] = 0;
                        }
                        _mainForm.Debug("\n");
                    }
                }
        }

        /// <summary>
        /// Reads report 1, plus report 2 in application mode, logs both, sets USBGetSuccess and
        /// calls UpdateForm with Ver. Transfer failures are only logged through USBStatusCheck, so
        /// UpdateForm then decodes whatever the buffers held before. If the open fails, nothing
        /// else happens.
        /// </summary>
        public static void USBGetReport(uint DevIdx,int Ver)
        {
                _mainForm.Debug("USB Get Report Open - ");
                if (USBStatusCheck(Hid.Open(DevIdx - 1, HID_VID, (ushort)(USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION ? HID_PID : HID_BLPID), (int)BYTEUPDATE.EDIDSIZE * 2)) == 0)
                {
                    Hid.SetTimeouts(1000, 1000);

                    // These buffer lengths are only logged; the transfers below always use 63.
                    uint InputReportBufferSize = Hid.GetInputReportBufferLength();
                    _mainForm.Debug("\nInput Report Length " + InputReportBufferSize.ToString() + "\n");
                    uint OutputReportBufferSize = Hid.GetOutputReportBufferLength();
                    _mainForm.Debug("Output Report Length " + OutputReportBufferSize.ToString() + "\n");
                    uint FeatureReportBufferSize = Hid.GetFeatureReportBufferLength();
                    _mainForm.Debug("Feature Report Length " + FeatureReportBufferSize.ToString() + "\n\n");

                    _mainForm.Debug("Input Report #1 - \n");
                    // Puts the report id back in byte 0 before the read.
                    InputReport01[0] = 0x01;

                    USBStatusCheck(Hid.GetInputReport_Control(InputReport01, (int)USBREPORTSIZES.INPUTREPORTSIZE));


                    // Report 2 is read only in application mode, the same condition under which
                    // UpdateForm decodes it.
                    if (USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION)
                    {
                        _mainForm.Debug("Input Report #2 - \n");
                        InputReport02[0] = 0x02;

                        USBStatusCheck(Hid.GetInputReport_Control(InputReport02, (int)USBREPORTSIZES.INPUTREPORTSIZE));
                    }

                    // The device is closed before logging and decoding, so UpdateForm works only
                    // on the copied buffers.
                    Hid.Close();

                    _mainForm.Debug("Input Report #1 - ");
                    for (int i = 0; i < (int)USBREPORTSIZES.INPUTREPORTSIZE; i++)
                    {
                        _mainForm.Debug(InputReport01[i].ToString("X2") + " ");
                    }
                    _mainForm.Debug("\n");

                    if (USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION)
                    {
                        _mainForm.Debug("Input Report #2 - ");
                        for (int i = 0; i < (int)USBREPORTSIZES.INPUTREPORTSIZE; i++)
                        {
                            _mainForm.Debug(InputReport02[i].ToString("X2") + " ");
                        }
                    }
                    _mainForm.Debug("\n\n");

                    USBGetSuccess = true;

                    UpdateForm(Ver);
                }
        }

        /// <summary>
        /// Runs the same open, read and close for report 1 only, with no report 2 and no UpdateForm
        /// call, for polling loops such as USBWaitReport1.
        /// </summary>
        public static void USBGetReport1(uint DevIdx, int Ver)
        {
                _mainForm.Debug("USB Get Report Open - ");
                if (USBStatusCheck(Hid.Open(DevIdx - 1, HID_VID, (ushort)(USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION ? HID_PID : HID_BLPID), (int)BYTEUPDATE.EDIDSIZE * 2)) == 0)
                {
                    Hid.SetTimeouts(1000, 1000);

                    _mainForm.Debug("Input Report #1 - \n");
                    InputReport01[0] = 0x01;

                    USBStatusCheck(Hid.GetInputReport_Control(InputReport01, (int)USBREPORTSIZES.INPUTREPORTSIZE));

                    Hid.Close();

                    _mainForm.Debug("Input Report #1 - ");
                    for (int i = 0; i < (int)USBREPORTSIZES.INPUTREPORTSIZE; i++)
                    {
                        _mainForm.Debug(InputReport01[i].ToString("X2") + " ");
                    }
                    _mainForm.Debug("\n\n");
                    USBGetSuccess = true;
                }
        }

        /// <summary>
        /// Polls up to 500 times. Each pass sleeps 1 ms, does a full open/read/close of report 1
        /// and checks whether byte 1 equals either command. Returns true on the first match and
        /// false after 500 misses, so an unmatched wait blocks the calling thread for at least 500
        /// ms plus transfer time. Byte 1 is also where INREPORT1 keeps Version.
        /// </summary>
        public static Boolean USBWaitReport1(uint DevIdx, int Command1, int Command2)
        {
            Boolean Success = false;
            Int32 Cnt = 0;

            while (!Success && Cnt < 500)
            {
                System.Threading.Thread.Sleep(1);
                Cnt++;
                USBGetReport1(DevIdx, Form1.FIRMWARE_VER);

                if (InputReport01[1] == Command1 || InputReport01[1] == Command2)
                {
                    Success = true;
                }
            }

            if (Success == false && Cnt >= 500)
            {

                return false;
            }

            return true;
        }


        /// <summary>
        /// Turns a library status code into a message by throwing and immediately catching an
        /// ArgumentException, then shows the message in LabelUSBError and the debug log. Codes
        /// 11..254 match no case and are neither logged nor shown. The code is returned unchanged,
        /// so callers test the result against 0.
        /// </summary>
        public static UInt32 USBStatusCheck(uint Status)
        {

            try
            {
                switch (Status)
                {
                    // Success is logged but does not clear LabelUSBError; UpdateForm clears it
                    // after a full refresh.
                    case 0: _mainForm.Debug("HID DEVICE_SUCCESS\n");
                        break;
                    case 1: throw (new System.ArgumentException("HID Device NOT_FOUND"));
                    case 2: throw (new System.ArgumentException("HID Device NOT_OPENED"));
                    case 3: throw (new System.ArgumentException("HID Device ALREADY_OPENED"));
                    case 4: throw (new System.ArgumentException("HID Device TRANSFER_TIMEOUT"));
                    case 5: throw (new System.ArgumentException("HID Device TRANSFER_FAILED"));
                    case 6: throw (new System.ArgumentException("HID Device CANNOT_GET_HID_INFO"));
                    case 7: throw (new System.ArgumentException("HID Device HANDLE_ERROR"));
                    case 8: throw (new System.ArgumentException("HID Device INVALID_BUFFER_SIZE"));
                    case 9: throw (new System.ArgumentException("HID Device SYSTEM_CODE"));
                    case 10: throw (new System.ArgumentException("HID Device UNSUPPORTED_FUNCTION"));
                    case 255: throw (new System.ArgumentException("HID Device UNKNOWN_ERROR"));
                }
            }
            catch (Exception ex)
            {
                // Caught right here, so a status code never makes this method throw and the caller
                // always gets Status back.
                _mainForm.LabelUSBError.Text = ex.Message.ToString();
                _mainForm.Debug(_mainForm.LabelUSBError.Text + "\n");
            }
            return Status;
        }

        /// <summary>
        /// Looks for bootloader devices first. If any are found, the class is in bootloader mode;
        /// otherwise application devices are counted and application mode is set even when none
        /// exist. With devices present, device 1 is selected and its attributes are read, and in
        /// application mode the control group is enabled.
        /// </summary>
        public static void USBConnectionCheck()
        {
            USBDevicesAttached = Hid.GetNumHidDevices(HID_VID, HID_BLPID);

            if (USBDevicesAttached == 0)
            {
                USBDevicesAttached = Hid.GetNumHidDevices(HID_VID, HID_PID);
                USBDeviceMode = (int)DEVMODE.DEVMODE_APPLICATION;
            }
            else
            {
                USBDeviceMode = (int)DEVMODE.DEVMODE_BOOTLOADER;
            }

            // Reset in both branches, whether or not devices were found.
            LastUSBDevicesFound = 0;
            byte major = 0, minor = 0;
            int release = 0;
            // A nonzero release value is logged as a release build of the library and zero as a
            // debug build.
            Hid.GetHidLibraryVersion(ref major, ref minor, ref release);
            _mainForm.Debug("DLL Version -  " + major.ToString() + "." + minor.ToString() + (release != 0 ? " - Release\n" : " - Debug\n"));

            if (USBDevicesAttached > 0)
            {
                UInt16 ProductID, VendorID, Release;
                ProductID = 0;
                VendorID = 0;
                Release = 0;

                USBGetSuccess = false;
                // A count of 1 gives 1 and any larger count is reduced to 1, so the first device
                // is always the one chosen.
                SelectedUSBDevice = USBDevicesAttached;

                if (USBDevicesAttached > 1)
                {
                    SelectedUSBDevice = 1;
                }

                byte i = Hid.GetHidAttributes(SelectedUSBDevice - 1,HID_VID, (ushort)(USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION ? HID_PID : HID_BLPID), ref VendorID, ref ProductID, ref Release);

                // A nonzero attribute result returns early, leaving ControlsGroup as it was.
                if( i != 0)
                {
                    return;
                }

                // Only application mode enables the controls; bootloader mode leaves ControlsGroup
                // as it was.
                if (USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION)
                {
                    _mainForm.ControlsGroup.Enabled = true;
                }
             }
            else
            {
                USBGetSuccess = false;
                LastUSBDevicesFound = 0;
                SelectedUSBDevice = 0;
            }
        }

        /// <summary>
        /// Logs six HID strings (ids 1..6) for device DevIdx, each under its own label. The same
        /// builder is passed to every query, and AppendLine adds a newline to it before it is
        /// logged.
        /// </summary>
        public static void USBGetStringInfo(uint DevIdx)
        {
            // Capacity is 261 while 260 is passed as the size, leaving one spare character.
            StringBuilder info = new StringBuilder(260 + 1);


            if (SLABHIDDevice_DLL.HidDevice_GetHidString(DevIdx - 1, HID_VID, (ushort)(USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION ? HID_PID : HID_BLPID), 1, info, 260) == 0)
            {
                _mainForm.Debug("String VID - " + info.AppendLine().ToString());
            }
            else
            {
                _mainForm.Debug("No VID String Found\n");
            }

            if (SLABHIDDevice_DLL.HidDevice_GetHidString(DevIdx - 1, HID_VID, (ushort)(USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION ? HID_PID : HID_BLPID), 2, info, 260) == 0)
            {
                _mainForm.Debug("String PID - " + info.AppendLine().ToString());
            }
            else
            {
                _mainForm.Debug("No PID String Found\n");
            }

            if (SLABHIDDevice_DLL.HidDevice_GetHidString(DevIdx - 1, HID_VID, (ushort)(USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION ? HID_PID : HID_BLPID), 3, info, 260) == 0)
            {
                _mainForm.Debug("String PATH - " + info.AppendLine().ToString());
            }
            else
            {
                _mainForm.Debug("No PATH String Found\n");
            }

            if (SLABHIDDevice_DLL.HidDevice_GetHidString(DevIdx - 1, HID_VID, (ushort)(USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION ? HID_PID : HID_BLPID), 4, info, 260) == 0)
            {
                _mainForm.Debug("String SERIAL - " + info.AppendLine().ToString());
            }
            else
            {
                _mainForm.Debug("No SERIAL String Found\n");
            }

            if (SLABHIDDevice_DLL.HidDevice_GetHidString(DevIdx - 1, HID_VID, (ushort)(USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION ? HID_PID : HID_BLPID), 5, info, 260) == 0)
            {
                _mainForm.Debug("String MANUFACTURER - " + info.AppendLine().ToString());
            }
            else
            {
                _mainForm.Debug("No MANUFACTURER String Found\n");
            }

            if (SLABHIDDevice_DLL.HidDevice_GetHidString(DevIdx - 1, HID_VID, (ushort)(USBDeviceMode == (int)DEVMODE.DEVMODE_APPLICATION ? HID_PID : HID_BLPID), 6, info, 260) == 0)
            {
                _mainForm.Debug("PRODUCT String - " + info.AppendLine().ToString());
            }
            else
            {
                _mainForm.Debug("No PRODUCT String Found\n");
            }
        }

        /// <summary>
        /// Parses an Intel HEX file into Memory. Only record types 00 (data) and 01 (end) are
        /// accepted; any other type, such as an extended-address record, makes the file invalid.
        /// Addresses are 16-bit, data must fall in 0x1800..0xFBFF, and each data record's bytes
        /// must sum to 0 modulo 256. An empty file returns true with nothing loaded.
        /// </summary>
        public static Boolean ReadHexImage(string HexFile)
        {
            Boolean IsValid = false;
            string Line;
            Byte DataCount = 0x00, RecType = 0x00, DataByte = 0x00, ChkSumCalc = 0x00;
            UInt16 Address = 0x0000;

            if (File.Exists(HexFile))
            {
                IsValid = true;

                try
                {
                    // The using block disposes the reader even when one of the parse exceptions
                    // below escapes the loop.
                    using (StreamReader sr = new StreamReader(HexFile))
                    {
                        // Stops at end of file or at the first problem; setting IsValid to false
                        // ends the loop after the current record.
                        while (((Line = sr.ReadLine()) != null) && (IsValid != false))
                        {
                            // Any line without a leading ':' makes the whole file invalid,
                            // including a blank line.
                            if (Line.StartsWith(":") == true)
                            {
                                // The checksum is kept in a byte, so it wraps modulo 256 by
                                // itself.
                                ChkSumCalc = 0x00; 
                                // Characters 1..2 hold the count, 3..6 the address and 7..8 the
                                // record type, all in hex.
                                DataCount = System.Convert.ToByte(Line.Substring(1, 2), 16);
                                ChkSumCalc += DataCount;

                                Address = System.Convert.ToUInt16(Line.Substring(3, 4), 16);
                                ChkSumCalc += (byte)(Address & 0x00FF);
                                ChkSumCalc += (byte)((Address & 0xFF00) >> 8);


                                RecType = System.Convert.ToByte(Line.Substring(7, 2), 16);
                                ChkSumCalc += RecType;
                                
                                switch (RecType)
                                {
                                    // End record: its checksum is not verified, and any lines
                                    // after it are still read.
                                    case 0x01: 
                                        break;
                                    
                                    // For example, ":021800001234A0" has count 2, address 0x1800,
                                    // type 0, data 12 34 and checksum A0. 02+18+00+00+12+34+A0 =
                                    // 0x100, which wraps to 0. The record stores 0x12 at
                                    // Memory[0x1800] and 0x34 at 0x1801 and flags page 0x1800 >> 9
                                    // = 12.
                                    case 0x00:
                                        Byte j = 0x00;
                                        for (; j < DataCount; j++)
                                        {
                                            // Data pairs start at character 9, after the ':' and
                                            // the eight hex digits of count, address and type.
                                            DataByte = System.Convert.ToByte(Line.Substring((j * 2) + 9, 2), 16);
                                            // Bytes are stored as they are read, so a record that
                                            // fails a later range or checksum test may already
                                            // have changed Memory and PageFlags.
                                            if ((Address + j) < APP_START_ADDR || (Address + j) >= MEMORY_SIZE)
                                            {
                                                IsValid = false;
                                                break;
                                            }
                                            Memory[Address + j] = DataByte;
                                            // Shifting by 9 gives the 512-byte page: 0x1800 is on
                                            // page 12 and 0xFBFF on page 125, the last of the 126
                                            // flags.
                                            PageFlags[(Address + j) >> 9] = 0x01;
                                            ChkSumCalc += DataByte;
                                        }

                                        // Out-of-range data skips the checksum test, and the
                                        // message says which test failed.
                                        if (IsValid == false)
                                        {
                                            _mainForm.Debug("Data Out of Range in record...\n");
                                            break;
                                        }

                                        // After the loop j equals DataCount, so this reads the
                                        // checksum byte that follows the data.
                                        ChkSumCalc += System.Convert.ToByte(Line.Substring((j * 2) + 9, 2), 16);

                                        // A nonzero sum means the record's bytes do not match its
                                        // checksum.
                                        if (ChkSumCalc != 0x00)
                                        {
                                            _mainForm.Debug("Invalid Checksum in record...\n");
                                            IsValid = false;
                                        }
                                        break;
                                    
                                    default: IsValid = false;
                                        break;
                                } 
                            }
                            else
                            {
                                _mainForm.Debug("No ':' found in record...\n");
                                IsValid = false;
                                break;
                            }
                        }
                    }

                }
                catch (FileNotFoundException)
                {
                    // Reached if the file disappears between the Exists check and opening it.
                    _mainForm.Debug("Unable to open file...\n");
                    IsValid = false;
                }
                catch (FormatException)
                {
                    // Convert.ToByte and ToUInt16 throw this for a non-hex character.
                    _mainForm.Debug("Invalid character in record...\n");
                    IsValid = false;
                }
                catch (ArgumentOutOfRangeException)
                {
                    // Substring throws this when a line is shorter than its count says; exception
                    // types not listed here are not caught by this method.
                    _mainForm.Debug("Record too short...\n");
                    IsValid = false;
                }
            }
            else
            {
                _mainForm.Debug("File doesn't exist...\n");
                IsValid = false;
            }
            return IsValid; //True if the read correctly, False otherwise.
        }
    }
}
