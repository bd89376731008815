using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Reads the 256 EDID bytes from the BinInfo grid and fills the decoded labels. Byte n is
		/// in row n/16, column n%16+1. If any cell is empty, nothing after the read loop runs and
		/// every label keeps its old text.
		/// </summary>
		public void DecodeEDID()
		{
			byte[] edid = new byte[256];
			byte reservedBits = 0;
			byte revision = 0;
			bool status = true;
			byte sum = 0;
			bool checksumFailed = false;
			for (int block = 0; block < 2; block++)
			{
				sum = 0;
				// Block 1 starts at row 7 because index 128 is a multiple of 16, so the row moves
				// to 8 before the first read.
				int row = (block == 0) ? 0 : 7;
				int index = (block == 0) ? 0 : 128;
				while (index < ((block == 0) ? 128 : 256))
				{
					if (index != 0 && index % 16 == 0)
					{
						row++;
					}
					if (BinInfo.Rows[row].Cells[index % 16 + 1].Value == null)
					{
						status = false;
						break;
					}
					edid[index] = byte.Parse(BinInfo.Rows[row].Cells[index % 16 + 1].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
					sum += edid[index];
					index++;
				}
				if (status)
				{
					// Byte 126 is the extension count. With no extension, the second block does
					// not have to sum to zero, so its checksum is treated as passing.
					if (block != 0 && sum != 0 && edid[126] == 0)
					{
						sum = 0;
					}
					if (sum != 0)
					{
						// Column 16 of rows 7 and 15 holds bytes 127 and 255, the checksum byte of
						// each block.
						BinInfo.Rows[(block == 0) ? 7 : 15].Cells[16].Style.BackColor = Color.Red;
						checksumFailed = true;
					}
					else
					{
						BinInfo.Rows[(block == 0) ? 7 : 15].Cells[16].Style.BackColor = Color.Gainsboro;
					}
				}
			}
			if (!status)
			{
				return;
			}
			Checksum.Text = (checksumFailed ? "FAIL" : "PASS");
			Checksum.ForeColor = (checksumFailed ? Color.Red : Color.Black);
			byte[] header = new byte[8] { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00 };
			// From here status has the opposite sense: true means a header byte differed.
			status = false;
			for (int i = 0; i < header.Length; i++)
			{
				if (edid[i] != header[i])
				{
					status = true;
				}
			}
			HeaderPF.Text = ((!status) ? "PASS" : "FAIL");
			HeaderPF.ForeColor = ((!status) ? Color.Black : Color.Red);
			// Little-endian product code: bytes 0x34, 0x12 give 0x1234, shown as "1234".
			Model.Text = (edid[10] + edid[11] * 256).ToString("X2");
			if (edid[12] == 0 && edid[13] == 0 && edid[14] == 0 && edid[15] == 0)
			{
				SN.Text = "None";
			}
			else
			{
				uint serial = edid[12] + (uint)edid[13] * 256 + (uint)edid[14] * 65536 + (uint)edid[15] * 16777216;
				SN.Text = serial.ToString("D");
			}
			// Three 5-bit letters are packed into bytes 8-9, where 1 maps to 'A' (1 + 64). A code
			// outside 1-26 gives a non-letter and turns the label red.
			MFGName.Text = Convert.ToChar((edid[8] & 0x7C) / 4 + 64).ToString() + Convert.ToChar((edid[8] & 3) * 8 + (edid[9] & 0xE0) / 32 + 64).ToString() + Convert.ToChar((edid[9] & 0x1F) + 64).ToString();
			if (char.IsUpper(MFGName.Text[0]) && char.IsUpper(MFGName.Text[1]) && char.IsUpper(MFGName.Text[2]))
			{
				MFGName.ForeColor = Color.Black;
			}
			else
			{
				MFGName.ForeColor = Color.Red;
			}
			// Week 0xFF is accepted with no week shown. The year is byte 17 plus 1990 in both
			// accepted cases.
			if (edid[16] > 0 && edid[16] < 54 || edid[16] == 0xFF)
			{
				if (edid[16] == 0xFF)
				{
					MFGWeek.Text = "N/A";
					MFGYear.Text = (edid[17] + 1990).ToString();
				}
				else
				{
					MFGWeek.Text = edid[16].ToString();
					MFGYear.Text = (edid[17] + 1990).ToString();
				}
			}
			else
			{
				MFGWeek.Text = "Invalid";
				MFGYear.Text = "";
			}
			EDIDVersion.Text = edid[18].ToString() + "." + edid[19].ToString();
			if (edid[18] == 1)
			{
				if (edid[19] > 4)
				{
					EDIDVersion.ForeColor = Color.Red;
				}
				else
				{
					EDIDVersion.ForeColor = Color.Black;
				}
				// revision stays 0 when the major version is not 1, so none of the
				// revision-dependent branches below apply. Minor values 0 and above 4 both map to
				// 10.
				switch (edid[19])
				{
				case 4:
				{
					revision = 14;
					break;
				}
				case 3:
				{
					revision = 13;
					break;
				}
				case 2:
				{
					revision = 12;
					break;
				}
				case 1:
				{
					revision = 11;
					break;
				}
				default:
				{
					revision = 10;
					break;
				}
				}
			}
			else
			{
				EDIDVersion.ForeColor = Color.Red;
			}
			for (int j = 0; j < EstTimingList.Items.Count; j++)
			{
				EstTimingList.SetItemCheckState(j, CheckState.Unchecked);
				// Item j maps to byte 35 + j/8, most significant bit first. Item 0 is bit 7 of
				// byte 35, and item 8 is bit 7 of byte 36.
				if ((edid[35 + j / 8] & (1 << 7 - j % 8)) != 0)
				{
					EstTimingList.SetItemCheckState(j, CheckState.Checked);
				}
			}
			switch ((((edid[20] & 0x80) != 0) ? 1 : 0))
			{
			case 1:
			{
				LabelInterface.Text = "Digital";
				byte reservedMask = 0;
				if (revision == 14)
				{
					LabelColorDepth.Text = "Depth";
					if ((edid[20] & 0x70) == 0)
					{
						ColorDepth.Text = "?";
					}
					else if ((edid[20] & 0x70) == 0x70)
					{
						reservedBits = 1;
					}
					else
					{
						// Bits 6-4 give the depth. 001 gives (0x10 >> 3) + 4 = 6, 010 gives 8, and
						// 110 gives 16.
						ColorDepth.Text = (((edid[20] & 0x70) >> 3) + 4).ToString("D");
					}
					switch (edid[20] & 0xF)
					{
					case 0:
					{
						Interface.Text = "?";
						break;
					}
					case 1:
					{
						Interface.Text = "DVI";
						break;
					}
					case 2:
					{
						Interface.Text = "HDMI-a";
						break;
					}
					case 3:
					{
						Interface.Text = "HDMI-b";
						break;
					}
					case 4:
					{
						Interface.Text = "MDDI";
						break;
					}
					case 5:
					{
						Interface.Text = "DPort";
						break;
					}
					default:
					{
						reservedBits = 1;
						break;
					}
					}
				}
				else
				{
					LabelColorDepth.Text = "";
					ColorDepth.Text = "";
					if (revision >= 12)
					{
						reservedMask = 0x7E;
						Interface.Text = (((edid[20] & 1) == 1) ? "DFP 1.x" : "");
					}
					else
					{
						reservedMask = 0x7F;
					}
				}
				if (reservedBits == 0)
				{
					reservedBits = (byte)(edid[20] & reservedMask);
					break;
				}
				break;
			}
			case 0:
			{
				LabelInterface.Text = "Analog";
				LabelColorDepth.Text = "Level";
				// Bits 6-5 pick the signal level: 00 is 0.700:0.300, 01 is 0.714:0.286, 10 is
				// 1.000:0.400 and 11 is 0.700:0.000.
				ColorDepth.Text = ((((edid[20] & 0x60) >> 5 == 3) ? "0.700:0.000" : (((edid[20] & 0x60) >> 5 == 2) ? "1.000:0.400" : (((edid[20] & 0x60) >> 5 != 1) ? "0.700:0.300" : "0.714:0.286"))));
				if (revision == 14)
				{
					if ((edid[20] & 0x10) != 0)
					{
						AnalogList.SetItemCheckState(0, CheckState.Checked);
						AnalogList.Items[0] = "Blnk/Blk";
					}
					else
					{
						AnalogList.SetItemCheckState(0, CheckState.Unchecked);
						AnalogList.Items[0] = "Blnk=Blk";
					}
				}
				else
				{
					AnalogList.Items[0] = "Configurable";
					if ((edid[20] & 0x10) != 0)
					{
						AnalogList.SetItemCheckState(0, CheckState.Checked);
					}
					else
					{
						AnalogList.SetItemCheckState(0, CheckState.Unchecked);
					}
				}
				AnalogList.SetItemCheckState(1, (((edid[20] & 0xF & 8) != 0) ? CheckState.Checked : CheckState.Unchecked));
				AnalogList.SetItemCheckState(2, (((edid[20] & 0xF & 4) != 0) ? CheckState.Checked : CheckState.Unchecked));
				AnalogList.SetItemCheckState(3, (((edid[20] & 0xF & 2) != 0) ? CheckState.Checked : CheckState.Unchecked));
				AnalogList.SetItemCheckState(4, (((edid[20] & 0xF & 1) != 0) ? CheckState.Checked : CheckState.Unchecked));
				break;
			}
			}
			if (edid[21] != 0 && edid[22] != 0)
			{
				LabelSize.Text = "Img Size";
				ImageSize.Text = edid[21].ToString("D") + " x " + edid[22].ToString("D");
			}
			else if (revision == 14 && (edid[21] != 0 || edid[22] != 0))
			{
				if (edid[21] != 0)
				{
					LabelSize.Text = "AR(L)";
					// Aspect ratio is stored as ratio × 100 − 99, so 79 gives (79 + 99) / 100 =
					// 1.78.
					ImageSize.Text = ((edid[21] + 99) / 100.0).ToString("F2");
				}
				else
				{
					LabelSize.Text = "AR(P)";
					ImageSize.Text = ((edid[22] + 99) / 100.0).ToString("F2");
				}
			}
			else
			{
				LabelSize.Text = "Size";
				ImageSize.Text = "Variable";
			}
			if (edid[23] == 0xFF)
			{
				Gamma.Text = ((revision != 14) ? "1.0" : "Extension");
			}
			else
			{
				// Gamma is stored as gamma × 100 − 100, so 120 gives 2.20.
				Gamma.Text = ((edid[23] + 100.0) / 100.0).ToString("F2");
			}
			if ((edid[24] & 0xE0) != 0)
			{
				DPMSList.SetItemCheckState(0, (((edid[24] & 0x80) != 0) ? CheckState.Checked : CheckState.Unchecked));
				DPMSList.SetItemCheckState(1, (((edid[24] & 0x40) != 0) ? CheckState.Checked : CheckState.Unchecked));
				DPMSList.SetItemCheckState(2, (((edid[24] & 0x20) != 0) ? CheckState.Checked : CheckState.Unchecked));
			}
			else
			{
				DPMSList.SetItemCheckState(0, CheckState.Unchecked);
				DPMSList.SetItemCheckState(1, CheckState.Unchecked);
				DPMSList.SetItemCheckState(2, CheckState.Unchecked);
			}
			if ((edid[20] & 0x80) != 0)
			{
				LabelColorType.Text = "";
				ColorType.Text = "";
				// Item 0 is checked for every digital input. Items 1 and 2 follow bits 3 and 4 of
				// byte 24.
				ColorEncoding.SetItemCheckState(0, CheckState.Checked);
				ColorEncoding.SetItemCheckState(1, (((edid[24] & 8) != 0) ? CheckState.Checked : CheckState.Unchecked));
				ColorEncoding.SetItemCheckState(2, (((edid[24] & 0x10) != 0) ? CheckState.Checked : CheckState.Unchecked));
			}
			else
			{
				LabelColorType.Text = "Type";
				switch (edid[24] & 0x18)
				{
				case 0:
				{
					ColorType.Text = "Mono/Gray";
					break;
				}
				case 8:
				{
					ColorType.Text = "RGB";
					break;
				}
				case 16:
				{
					ColorType.Text = "Non-RGB";
					break;
				}
				case 24:
				{
					ColorType.Text = "?";
					break;
				}
				}
			}
		}
	}
}
