using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace GUI
{
    public class frmAbout : Form
    {
        private LinkLabel AboutWebLink;
        private PictureBox AboutProductPicture;
        private Label LabelAboutVersion;
        private Label LabelAboutTitle;
        private Label LabelAboutDisclaimer;
        private Label LabelAboutDescription;
        private PictureBox CompanyLogo;
        private Label LabelAboutFirmware;
        private Label LabelSerialTimeStamp;
        private Button AboutOKButton;

        public frmAbout(string SWVer, string FWVer, string SN)
        {
            // Must run first, because the label fields stay null until InitializeComponent creates
            // them.
            InitializeComponent();

            LabelAboutTitle.Text = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).ProductName;
            LabelAboutVersion.Text = SWVer;
            LabelAboutDescription.Text = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).LegalCopyright;
            LabelAboutDisclaimer.Text = "Warning: The information disclosed herein was originated by, and is the property of, Contoso Devices.\r\nContoso Devices reserves all patent, proprietary, design, use, sale, manufacturing and reproduction rights thereto.";
            
            // With no device attached, FWVer and SN are ignored and both labels keep the designer
            // placeholder ".".
            if (USBClass.USBDevicesAttached > 0) 
            {
                LabelAboutFirmware.Text = FWVer;
                LabelSerialTimeStamp.Text = SN;
            }
        }

        private void AboutWebLink_Click(object sender, EventArgs e)
        {
            // Hands the link address to explorer.exe as an argument instead of starting the
            // address directly.
            Process.Start("explorer.exe", "http://www.vendor.example");
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));

            this.LabelAboutDisclaimer = new System.Windows.Forms.Label();
            this.CompanyLogo = new System.Windows.Forms.PictureBox();
            this.AboutProductPicture = new System.Windows.Forms.PictureBox();
            this.LabelAboutTitle = new System.Windows.Forms.Label();
            this.LabelAboutDescription = new System.Windows.Forms.Label();
            this.LabelAboutVersion = new System.Windows.Forms.Label();
            this.LabelAboutFirmware = new System.Windows.Forms.Label();
            this.LabelSerialTimeStamp = new System.Windows.Forms.Label();
            this.AboutWebLink = new System.Windows.Forms.LinkLabel();
            this.AboutOKButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AboutProductPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelAboutDisclaimer
            // 
            this.LabelAboutDisclaimer.BackColor = System.Drawing.Color.Transparent;
            this.LabelAboutDisclaimer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LabelAboutDisclaimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelAboutDisclaimer.Location = new System.Drawing.Point(4, 169);
            this.LabelAboutDisclaimer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelAboutDisclaimer.Name = "LabelAboutDisclaimer";
            this.LabelAboutDisclaimer.Size = new System.Drawing.Size(391, 82);
            this.LabelAboutDisclaimer.TabIndex = 15;
            // 
            // CompanyLogo
            // 
            this.CompanyLogo.BackColor = System.Drawing.Color.Transparent;
            this.CompanyLogo.Image = ((System.Drawing.Image)(resources.GetObject("CompanyLogo.Image")));
            this.CompanyLogo.Location = new System.Drawing.Point(3, 1);
            this.CompanyLogo.Margin = new System.Windows.Forms.Padding(2);
            this.CompanyLogo.Name = "CompanyLogo";
            this.CompanyLogo.Size = new System.Drawing.Size(168, 29);
            this.CompanyLogo.TabIndex = 21;
            this.CompanyLogo.TabStop = false;
            // 
            // AboutProductPicture
            // 
            this.AboutProductPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.AboutProductPicture.ErrorImage = null;
            this.AboutProductPicture.Image = ((System.Drawing.Image)(resources.GetObject("AboutProductPicture.Image")));
            this.AboutProductPicture.Location = new System.Drawing.Point(3, 33);
            this.AboutProductPicture.Margin = new System.Windows.Forms.Padding(2);
            this.AboutProductPicture.Name = "AboutProductPicture";
            this.AboutProductPicture.Size = new System.Drawing.Size(154, 129);
            this.AboutProductPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.AboutProductPicture.TabIndex = 19;
            this.AboutProductPicture.TabStop = false;
            // 
            // LabelAboutTitle
            // 
            this.LabelAboutTitle.AutoSize = true;
            this.LabelAboutTitle.BackColor = System.Drawing.Color.Transparent;
            this.LabelAboutTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelAboutTitle.Location = new System.Drawing.Point(175, 10);
            this.LabelAboutTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelAboutTitle.Name = "LabelAboutTitle";
            this.LabelAboutTitle.Size = new System.Drawing.Size(10, 13);
            this.LabelAboutTitle.TabIndex = 17;
            this.LabelAboutTitle.Text = ".";
            // 
            // LabelAboutDescription
            // 
            this.LabelAboutDescription.AutoSize = true;
            this.LabelAboutDescription.BackColor = System.Drawing.Color.Transparent;
            this.LabelAboutDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelAboutDescription.Location = new System.Drawing.Point(168, 30);
            this.LabelAboutDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelAboutDescription.Name = "LabelAboutDescription";
            this.LabelAboutDescription.Size = new System.Drawing.Size(10, 13);
            this.LabelAboutDescription.TabIndex = 14;
            this.LabelAboutDescription.Text = ".";
            // 
            // LabelAboutVersion
            // 
            this.LabelAboutVersion.AutoSize = true;
            this.LabelAboutVersion.BackColor = System.Drawing.Color.Transparent;
            this.LabelAboutVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelAboutVersion.Location = new System.Drawing.Point(168, 43);
            this.LabelAboutVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelAboutVersion.Name = "LabelAboutVersion";
            this.LabelAboutVersion.Size = new System.Drawing.Size(10, 13);
            this.LabelAboutVersion.TabIndex = 18;
            this.LabelAboutVersion.Text = ".";
            // 
            // LabelAboutFirmware
            // 
            this.LabelAboutFirmware.AutoSize = true;
            this.LabelAboutFirmware.BackColor = System.Drawing.Color.Transparent;
            this.LabelAboutFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelAboutFirmware.Location = new System.Drawing.Point(168, 56);
            this.LabelAboutFirmware.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelAboutFirmware.Name = "LabelAboutFirmware";
            this.LabelAboutFirmware.Size = new System.Drawing.Size(10, 13);
            this.LabelAboutFirmware.TabIndex = 22;
            this.LabelAboutFirmware.Text = ".";
            // 
            // LabelSerialTimeStamp
            // 
            this.LabelSerialTimeStamp.AutoSize = true;
            this.LabelSerialTimeStamp.BackColor = System.Drawing.Color.Transparent;
            this.LabelSerialTimeStamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSerialTimeStamp.Location = new System.Drawing.Point(168, 69);
            this.LabelSerialTimeStamp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelSerialTimeStamp.Name = "LabelSerialTimeStamp";
            this.LabelSerialTimeStamp.Size = new System.Drawing.Size(10, 13);
            this.LabelSerialTimeStamp.TabIndex = 23;
            this.LabelSerialTimeStamp.Text = ".";
            // 
            // AboutWebLink
            // 
            this.AboutWebLink.AutoSize = true;
            this.AboutWebLink.BackColor = System.Drawing.Color.Transparent;
            this.AboutWebLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutWebLink.Location = new System.Drawing.Point(243, 116);
            this.AboutWebLink.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.AboutWebLink.Name = "AboutWebLink";
            this.AboutWebLink.Size = new System.Drawing.Size(145, 13);
            this.AboutWebLink.TabIndex = 20;
            this.AboutWebLink.TabStop = true;
            this.AboutWebLink.Text = "http://www.vendor.example";
            this.AboutWebLink.Click += new System.EventHandler(this.AboutWebLink_Click);
            // 
            // AboutOKButton
            // 
            this.AboutOKButton.AutoSize = true;
            this.AboutOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.AboutOKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AboutOKButton.Location = new System.Drawing.Point(302, 7);
            this.AboutOKButton.Margin = new System.Windows.Forms.Padding(2);
            this.AboutOKButton.Name = "AboutOKButton";
            this.AboutOKButton.Size = new System.Drawing.Size(92, 23);
            this.AboutOKButton.TabIndex = 13;
            this.AboutOKButton.Text = "Close";
            this.AboutOKButton.UseVisualStyleBackColor = true;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(399, 261);
            this.ControlBox = false;
            this.Controls.Add(this.CompanyLogo);
            this.Controls.Add(this.LabelSerialTimeStamp);
            this.Controls.Add(this.LabelAboutFirmware);
            this.Controls.Add(this.LabelAboutVersion);
            this.Controls.Add(this.LabelAboutTitle);
            this.Controls.Add(this.LabelAboutDisclaimer);
            this.Controls.Add(this.LabelAboutDescription);
            this.Controls.Add(this.AboutOKButton);
            this.Controls.Add(this.AboutWebLink);
            this.Controls.Add(this.AboutProductPicture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmAbout";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About EMX-HD-AUD";
            ((System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AboutProductPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
