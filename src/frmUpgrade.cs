/*
 * Dialog that uploads a firmware image already held in USBClass.Memory to a USB device, one page
 * at a time, through the shared USBClass report buffers. Clicking Update Firmware runs
 * UpdateFirmware, which checks the new version against the current one. WriteFlashMemory then
 * erases the end page, writes each flagged page with WritePage and compares the CRC the device
 * reports with CheckSoftwareCRCPage. It finishes by writing the signature and requesting device
 * info. Every command fills OutputReport03, sends it with USBSendReport and waits for a reply with
 * USBWaitReport1, so these calls must stay strictly sequential.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace GUI
{
	public class frmUpgrade : Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUpgrade));
			this.pictureBox1 = new PictureBox();
			this.pictureBox2 = new PictureBox();
			this.LabelUpgradeTitle = new Label();
			this.LabelUpgradeDescription = new Label();
			this.LabelUpgradeVersion = new Label();
			this.LabelUpgradeFirmware = new Label();
			this.LabelSerialTimeStamp = new Label();
			this.UpgradeWebLink = new LinkLabel();
			this.UpgradeOKButton = new Button();
			this.LabelUpgradeText = new Label();
			this.FirmwareUpdate = new Button();
			this.progressBar = new ProgressBar();
			((ISupportInitialize) this.pictureBox1).BeginInit();
			((ISupportInitialize) this.pictureBox2).BeginInit();
			base.SuspendLayout();
			this.pictureBox1.BackColor = Color.Transparent;
			this.pictureBox1.Image = (Image) resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(9, 2);
			this.pictureBox1.Margin = new Padding(2, 2, 2, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(186, 33);
			this.pictureBox1.TabIndex = 22;
			this.pictureBox1.TabStop = false;
			this.pictureBox2.BorderStyle = BorderStyle.Fixed3D;
			this.pictureBox2.ErrorImage = null;
			this.pictureBox2.Image = (Image) resources.GetObject("pictureBox2.Image");
			this.pictureBox2.Location = new Point(10, 39);
			this.pictureBox2.Margin = new Padding(2, 2, 2, 2);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(154, 129);
			this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 23;
			this.pictureBox2.TabStop = false;
			this.LabelUpgradeTitle.AutoSize = true;
			this.LabelUpgradeTitle.BackColor = Color.Transparent;
			this.LabelUpgradeTitle.Font = new Font("Arial", 15.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
			this.LabelUpgradeTitle.Location = new Point(176, 8);
			this.LabelUpgradeTitle.Margin = new Padding(2, 0, 2, 0);
			this.LabelUpgradeTitle.Name = "LabelUpgradeTitle";
			this.LabelUpgradeTitle.Size = new Size(16, 24);
			this.LabelUpgradeTitle.TabIndex = 17;
			this.LabelUpgradeTitle.Text = ".";
			this.LabelUpgradeDescription.AutoSize = true;
			this.LabelUpgradeDescription.BackColor = Color.Transparent;
			this.LabelUpgradeDescription.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.LabelUpgradeDescription.Location = new Point(170, 37);
			this.LabelUpgradeDescription.Margin = new Padding(2, 0, 2, 0);
			this.LabelUpgradeDescription.Name = "LabelUpgradeDescription";
			this.LabelUpgradeDescription.Size = new Size(10, 15);
			this.LabelUpgradeDescription.TabIndex = 14;
			this.LabelUpgradeDescription.Text = ".";
			this.LabelUpgradeVersion.AutoSize = true;
			this.LabelUpgradeVersion.BackColor = Color.Transparent;
			this.LabelUpgradeVersion.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.LabelUpgradeVersion.Location = new Point(170, 54);
			this.LabelUpgradeVersion.Margin = new Padding(2, 0, 2, 0);
			this.LabelUpgradeVersion.Name = "LabelUpgradeVersion";
			this.LabelUpgradeVersion.Size = new Size(10, 14);
			this.LabelUpgradeVersion.TabIndex = 18;
			this.LabelUpgradeVersion.Text = ".";
			this.LabelUpgradeFirmware.AutoSize = true;
			this.LabelUpgradeFirmware.BackColor = Color.Transparent;
			this.LabelUpgradeFirmware.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.LabelUpgradeFirmware.Location = new Point(170, 70);
			this.LabelUpgradeFirmware.Margin = new Padding(2, 0, 2, 0);
			this.LabelUpgradeFirmware.Name = "LabelUpgradeFirmware";
			this.LabelUpgradeFirmware.Size = new Size(10, 14);
			this.LabelUpgradeFirmware.TabIndex = 22;
			this.LabelUpgradeFirmware.Text = ".";
			this.LabelSerialTimeStamp.AutoSize = true;
			this.LabelSerialTimeStamp.BackColor = Color.Transparent;
			this.LabelSerialTimeStamp.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.LabelSerialTimeStamp.Location = new Point(170, 86);
			this.LabelSerialTimeStamp.Margin = new Padding(2, 0, 2, 0);
			this.LabelSerialTimeStamp.Name = "LabelSerialTimeStamp";
			this.LabelSerialTimeStamp.Size = new Size(10, 14);
			this.LabelSerialTimeStamp.TabIndex = 23;
			this.LabelSerialTimeStamp.Text = ".";
			this.UpgradeWebLink.AutoSize = true;
			this.UpgradeWebLink.BackColor = Color.Transparent;
			this.UpgradeWebLink.Location = new Point(240, 152);
			this.UpgradeWebLink.Margin = new Padding(2, 0, 2, 0);
			this.UpgradeWebLink.Name = "UpgradeWebLink";
			this.UpgradeWebLink.Size = new Size(145, 13);
			this.UpgradeWebLink.TabIndex = 20;
			this.UpgradeWebLink.TabStop = true;
			this.UpgradeWebLink.Text = "http://www.cyleza.com";
			this.UpgradeOKButton.AutoSize = true;
			this.UpgradeOKButton.DialogResult = DialogResult.OK;
			this.UpgradeOKButton.Location = new Point(339, 8);
			this.UpgradeOKButton.Margin = new Padding(2, 2, 2, 2);
			this.UpgradeOKButton.Name = "UpgradeOKButton";
			this.UpgradeOKButton.Size = new Size(46, 23);
			this.UpgradeOKButton.TabIndex = 13;
			this.UpgradeOKButton.Text = "Close";
			this.UpgradeOKButton.UseVisualStyleBackColor = true;
			this.LabelUpgradeText.BackColor = Color.Transparent;
			this.LabelUpgradeText.BorderStyle = BorderStyle.Fixed3D;
			this.LabelUpgradeText.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LabelUpgradeText.Location = new Point(10, 180);
			this.LabelUpgradeText.Margin = new Padding(2, 0, 2, 0);
			this.LabelUpgradeText.Name = "LabelUpgradeText";
			this.LabelUpgradeText.Size = new Size(375, 70);
			this.LabelUpgradeText.TabIndex = 24;
			this.FirmwareUpdate.Location = new Point(173, 125);
			this.FirmwareUpdate.Margin = new Padding(2, 2, 2, 2);
			this.FirmwareUpdate.Name = "FirmwareUpdate";
			this.FirmwareUpdate.Size = new Size(63, 40);
			this.FirmwareUpdate.TabIndex = 68;
			this.FirmwareUpdate.Text = "Update Firmware";
			this.FirmwareUpdate.UseVisualStyleBackColor = true;
			this.FirmwareUpdate.Click += FirmwareUpdate_Click;
			this.progressBar.Location = new Point(10, 257);
			this.progressBar.Margin = new Padding(2, 2, 2, 2);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(375, 18);
			this.progressBar.TabIndex = 69;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.BackgroundImage = (Image) resources.GetObject("$this.BackgroundImage");
			this.BackgroundImageLayout = ImageLayout.Stretch;
			base.ClientSize = new Size(389, 280);
			this.ControlBox = false;
			base.Controls.Add(this.progressBar);
			base.Controls.Add(this.FirmwareUpdate);
			base.Controls.Add(this.LabelUpgradeText);
			base.Controls.Add(this.pictureBox2);
			base.Controls.Add(this.LabelSerialTimeStamp);
			base.Controls.Add(this.LabelUpgradeTitle);
			base.Controls.Add(this.LabelUpgradeFirmware);
			base.Controls.Add(this.LabelUpgradeDescription);
			base.Controls.Add(this.LabelUpgradeVersion);
			base.Controls.Add(this.UpgradeWebLink);
			base.Controls.Add(this.UpgradeOKButton);
			base.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Icon = (Icon) resources.GetObject("$this.Icon");
			base.Margin = new Padding(2, 2, 2, 2);
			base.Name = "frmUpgrade";
			this.SizeGripStyle = SizeGripStyle.Hide;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Upgrade EMX-HD-AUD";
			((ISupportInitialize) this.pictureBox1).EndInit();
			((ISupportInitialize) this.pictureBox2).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public static void FormInit(Form1 mainForm)
		{
			frmUpgrade._mainForm = mainForm;
		}

		public frmUpgrade(string SWVer, string FWVer, string SN)
		{
			this.InitializeComponent();
			this.LabelUpgradeTitle.Text = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).ProductName;
			this.LabelUpgradeVersion.Text = SWVer;
			this.LabelUpgradeDescription.Text = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).LegalCopyright;
			this.LabelUpgradeText.Text = "Warning: Do Not Power Off Device during the upgrade.\r\n\r\nClick 'Update Firmware' when ready.";
			// The firmware and serial labels are filled only when at least one USB device is
			// attached.
			if (USBClass.USBDevicesAttached > 0)
			{
				this.LabelUpgradeFirmware.Text = FWVer;
				this.LabelSerialTimeStamp.Text = SN;
			}
			// FWVer must be longer than the "Bootloader - V" prefix and continue with an
			// invariant-culture number. For example, "Bootloader - V1.3" gives 1.3 × 10 = 13.
			this.FirmwareVersion = Convert.ToInt16(Convert.ToDouble(FWVer.Substring("Bootloader - V".Length), System.Globalization.CultureInfo.InvariantCulture) * 10.0);
			this.UpgradeOKButton.Visible = true;
		}

		private void FirmwareUpdate_Click(object sender, EventArgs e)
		{
			if (!USBClass.USBGetSuccess)
			{
				return;
			}
			// Both buttons are hidden during the upload because UpdateFirmware pumps messages with
			// Application.DoEvents, which would otherwise let the user close the dialog or start a
			// second upload partway through.
			this.FirmwareUpdate.Visible = false;
			this.UpgradeOKButton.Visible = false;
			if (this.UpdateFirmware())
			{
				// Runs only after a successful upload. It sends the software-reset command, zeroes
				// LastUSBDevicesFound and pauses 100 ms.
				USBClass.OutputReport03[1] = (byte)USBClass.BLBYTEUPDATE.CMD_SW_RESET;
				USBClass.USBSendReport(USBClass.SelectedUSBDevice);
				USBClass.LastUSBDevicesFound = 0;
				Thread.Sleep(100);
			}
			this.UpgradeOKButton.Visible = true;
		}

		public bool UpdateFirmware()
		{
			bool result = true;
			this.progressBar.Value = 0;
			// When both new version bytes equal 15, the user is asked to confirm instead of the
			// versions being compared.
			if (USBClass.New_FW_HB == 15 && USBClass.New_FW_LB == 15)
			{
				if (MessageBox.Show("The file you are trying to upload does not have a valid version number.\nDo you want to proceed?", "File Error", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					result = false;
				}
			}
			else if ((USBClass.New_FW_HB << 8) + USBClass.New_FW_LB < ((int) USBClass.Current_FW_HB << 8) + (int) USBClass.Current_FW_LB && ((int) USBClass.Current_FW_HB << 8) + (int) USBClass.Current_FW_LB != 255)
			{
				// Versions compare as (high << 8) + low. For example, current 2.1 gives 513 and
				// new 1.9 gives 265, so the downgrade prompt appears. No prompt is shown when the
				// current version combines to 255.
				if (MessageBox.Show("You are trying to update the firmware with an older version.\nAre you sure you want to replace Version (" +
					USBClass.Current_FW_HB.ToString("X") + "." + USBClass.Current_FW_LB.ToString("X") + ") with Version(" +
					USBClass.New_FW_HB.ToString("X") + "." + USBClass.New_FW_LB.ToString("X") + ")?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					result = false;
				}
			}
			if (result)
			{
				this.LabelUpgradeText.Text = "Uploading Firmware Image...";
				// DoEvents repaints the status label before the blocking transfer begins.
				Application.DoEvents();
				Thread.Sleep(5);
				if (this.WriteFlashMemory())
				{
					this.progressBar.Value = this.progressBar.Maximum;
					this.LabelUpgradeText.Text = "Firmware Uploaded";
					// A trailing "!" rather than "." is the only visible sign that the lock
					// command was acknowledged. The result of the upload does not depend on it.
					if (this.LockFlashPage())
					{
						this.LabelUpgradeText.Text = "Firmware Uploaded!";
					}
					else
					{
						this.LabelUpgradeText.Text = "Firmware Uploaded.";
					}
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		public bool WriteFlashMemory()
		{
			int pagesToWrite = 0;
			USBClass.pageCRC = 0;
			// The end page is erased before any page is written. The signature is written only
			// after every flagged page has passed its CRC check.
			if (!this.ErasePage(USBClass.APP_END_PAGE))
			{
				this.LabelUpgradeText.Text = "Error Erasing Signature";
				return false;
			}
			// Counts the pages with a nonzero flag to size the progress step. For example, a
			// Maximum of 100 and 3 pages give a step of 33, and UpdateFirmware fills the bar once
			// the upload succeeds.
			for (byte page = USBClass.APP_START_PAGE; page <= USBClass.APP_END_PAGE; page++)
			{
				if (USBClass.PageFlags[page] != 0)
				{
					pagesToWrite++;
				}
			}
			this.progressBar.Step = this.progressBar.Maximum / pagesToWrite;
			for (byte page = USBClass.APP_START_PAGE; page <= USBClass.APP_END_PAGE; page++)
			{
				if (USBClass.PageFlags[page] != 0)
				{
					if (!this.WritePage(page))
					{
						this.LabelUpgradeText.Text = "Error Writing Page " + page.ToString();
						return false;
					}
					// WritePage sets pageCRC from the reply to the last chunk. Any difference from
					// the locally computed CRC aborts before the signature is written.
					if (USBClass.pageCRC != this.CheckSoftwareCRCPage(page))
					{
						this.LabelUpgradeText.Text = "CRC Mismatch on Page " + page.ToString();
						return false;
					}
					if (this.progressBar.Value + this.progressBar.Step <= this.progressBar.Maximum)
					{
						this.progressBar.Value += this.progressBar.Step;
					}
				}
			}
			if (!this.WriteSignature())
			{
				this.LabelUpgradeText.Text = "Error Writing Signature";
				return false;
			}
			// Requests device info after the signature is written. The reply is not awaited here.
			USBClass.OutputReport03[1] = (byte)USBClass.BLBYTEUPDATE.CMD_GET_DEVICE_INFO;
			USBClass.USBSendReport(USBClass.SelectedUSBDevice);
			return true;
		}

		private bool LockFlashPage()
		{
			USBClass.OutputReport03[1] = (byte)USBClass.BLBYTEUPDATE.CMD_LOCK;
			USBClass.OutputReport03[2] = 0x85;
			USBClass.USBSendReport(USBClass.SelectedUSBDevice);
			return USBClass.USBWaitReport1(USBClass.SelectedUSBDevice, (int)USBClass.BLBYTEUPDATE.CMD_LOCK, (int)USBClass.BLBYTEUPDATE.CMD_LOCK);
		}

		public bool ErasePage(byte page)
		{
			USBClass.OutputReport03[1] = (byte)USBClass.BLBYTEUPDATE.CMD_ERASE_PAGE;
			USBClass.OutputReport03[2] = page;
			USBClass.USBSendReport(USBClass.SelectedUSBDevice);
			return USBClass.USBWaitReport1(USBClass.SelectedUSBDevice, (int)USBClass.BLBYTEUPDATE.CMD_ERASE_PAGE, (int)USBClass.BLBYTEUPDATE.CMD_ERASE_PAGE);
		}

		public bool WriteSignature()
		{
			USBClass.OutputReport03[1] = (byte)USBClass.BLBYTEUPDATE.CMD_WRITE_SIGNATURE;
			// REF_SIGNATURE is stored high byte first in bytes 8 and 9.
			USBClass.OutputReport03[8] = (byte)(USBClass.REF_SIGNATURE >> 8);
			USBClass.OutputReport03[9] = (byte)(USBClass.REF_SIGNATURE & 0xFF);
			USBClass.USBSendReport(USBClass.SelectedUSBDevice);
			return USBClass.USBWaitReport1(USBClass.SelectedUSBDevice, (int)USBClass.BLBYTEUPDATE.CMD_WRITE_SIGNATURE, (int)USBClass.BLBYTEUPDATE.CMD_SIGNATURE_UN_ERASED);
		}

		private bool WritePage(byte page)
		{
			bool success = true;
			// A page goes out in 9 reports. Chunks 0–7 carry 58 bytes each and chunk 8 carries 48,
			// so 8×58+48 = 512 bytes are copied from Memory at page × PAGE_SIZE into
			// OutputReport03 starting at index 4.
			int chunkSize = 58;
			int lastChunkSize = 48;
			if (this.ErasePage(page))
			{
				for (byte chunk = 0; chunk < 9 && success; chunk++)
				{
					USBClass.OutputReport03[1] = (byte)USBClass.BLBYTEUPDATE.CMD_WRITE_PAGE;
					USBClass.OutputReport03[2] = page;
					USBClass.OutputReport03[3] = chunk;
					Buffer.BlockCopy(USBClass.Memory, page * USBClass.PAGE_SIZE + chunk * chunkSize, USBClass.OutputReport03, 4, (chunk != 8) ? chunkSize : lastChunkSize);
					USBClass.USBSendReport(USBClass.SelectedUSBDevice);
					// Chunks 0–7 expect an OK reply. Chunk 8 expects a CRC reply, and bytes 2 and
					// 3 of InputReport01 (high byte first) form the device's page CRC. A failed
					// reply stops the loop through the success flag.
					success = USBClass.USBWaitReport1(USBClass.SelectedUSBDevice, (chunk == 8) ? (int)USBClass.BLBYTEUPDATE.CMD_CRC : (int)USBClass.BLBYTEUPDATE.CMD_OK, (chunk == 8) ? (int)USBClass.BLBYTEUPDATE.CMD_CRC : (int)USBClass.BLBYTEUPDATE.CMD_OK);
					if (chunk == 8 && success)
					{
						USBClass.pageCRC = (USBClass.InputReport01[2] << 8) + USBClass.InputReport01[3];
					}
					// Keeps the UI responsive and waits 10 ms between chunks.
					Application.DoEvents();
					Thread.Sleep(10);
				}
			}
			else
			{
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Runs UpdateCRC over the page's PAGE_SIZE bytes in Memory, starting from 0, so the result
		/// can be compared with the CRC the device returns.
		/// </summary>
		private int CheckSoftwareCRCPage(byte page)
		{
			int crc = 0;
			for (int i = 0; i < USBClass.PAGE_SIZE; i++)
			{
				crc = this.UpdateCRC(crc, USBClass.Memory[page * USBClass.PAGE_SIZE + i]);
			}
			return crc;
		}

		/// <summary>
		/// Bitwise CRC step, least significant bit first. The byte is XORed into the low bits, then
		/// for each of 8 bits the value shifts right and is XORed with 0x8408 when the bit shifted
		/// out was 1.
		/// </summary>
		private int UpdateCRC(int crc, byte newByte)
		{
			crc ^= newByte;
			for (byte bit = 0; bit < 8; bit++)
			{
				if ((crc & 1) != 0)
				{
					crc >>= 1;
					crc ^= 0x8408;
				}
				else
				{
					crc >>= 1;
				}
			}
			return crc;
		}

		private IContainer components;

		private PictureBox pictureBox1;

		private PictureBox pictureBox2;

		private Label LabelUpgradeTitle;

		private Label LabelUpgradeDescription;

		private Label LabelUpgradeVersion;

		private Label LabelUpgradeFirmware;

		private Label LabelSerialTimeStamp;

		private LinkLabel UpgradeWebLink;

		/// <summary>
		/// Closes the dialog with DialogResult.OK and is hidden while an upload runs.
		/// </summary>
		internal Button UpgradeOKButton;

		/// <summary>
		/// The firmware version times ten, parsed in the constructor.
		/// </summary>
		public int FirmwareVersion;

		private Label LabelUpgradeText;

		private Button FirmwareUpdate;

		private ProgressBar progressBar;

		/// <summary>
		/// Set by the static FormInit and shared by every instance.
		/// </summary>
		private static Form1 _mainForm;
	}
}
