namespace GarbeVel
{
    partial class frmAbout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelGarbeVel = new System.Windows.Forms.Label();
            this.labelVersionGarbeVel = new System.Windows.Forms.Label();
            this.labelVersionValue = new System.Windows.Forms.Label();
            this.labelCopyrightText = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelSupportPhoneText = new System.Windows.Forms.Label();
            this.labelSupportEmailText = new System.Windows.Forms.Label();
            this.labelSupportPhoneValue = new System.Windows.Forms.Label();
            this.labelSupporteMailValue = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelBosonCEDT = new System.Windows.Forms.Label();
            this.labelBosonCEInterfaceCommon = new System.Windows.Forms.Label();
            this.labelBosonCEInterfaceBosonStandard = new System.Windows.Forms.Label();
            this.labelBosonCEInterfaceBadgerBeacon = new System.Windows.Forms.Label();
            this.groupBoxVersions = new System.Windows.Forms.GroupBox();
            this.labelBosonCEInterfaceCalteRix = new System.Windows.Forms.Label();
            this.labelVersionBosonCEInterfaceCommon = new System.Windows.Forms.Label();
            this.labelVersionBosonCEInterfaceBosonStandard = new System.Windows.Forms.Label();
            this.labelVersionBosonCEInterfaceBadgerBeacon = new System.Windows.Forms.Label();
            this.labelVersionBosonCEInterfaceCalteRix = new System.Windows.Forms.Label();
            this.groupBoxVersions.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGarbeVel
            // 
            this.labelGarbeVel.AutoSize = true;
            this.labelGarbeVel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGarbeVel.Location = new System.Drawing.Point(71, 35);
            this.labelGarbeVel.Name = "labelGarbeVel";
            this.labelGarbeVel.Size = new System.Drawing.Size(212, 29);
            this.labelGarbeVel.TabIndex = 0;
            this.labelGarbeVel.Text = "BosonCE-Desktop";
            // 
            // labelVersionGarbeVel
            // 
            this.labelVersionGarbeVel.AutoSize = true;
            this.labelVersionGarbeVel.Location = new System.Drawing.Point(222, 29);
            this.labelVersionGarbeVel.Name = "labelVersionGarbeVel";
            this.labelVersionGarbeVel.Size = new System.Drawing.Size(94, 13);
            this.labelVersionGarbeVel.TabIndex = 1;
            this.labelVersionGarbeVel.Text = "BosonCE Desktop";
            // 
            // labelVersionValue
            // 
            this.labelVersionValue.AutoSize = true;
            this.labelVersionValue.Location = new System.Drawing.Point(162, 78);
            this.labelVersionValue.Name = "labelVersionValue";
            this.labelVersionValue.Size = new System.Drawing.Size(0, 13);
            this.labelVersionValue.TabIndex = 2;
            // 
            // labelCopyrightText
            // 
            this.labelCopyrightText.AutoSize = true;
            this.labelCopyrightText.Location = new System.Drawing.Point(61, 254);
            this.labelCopyrightText.Name = "labelCopyrightText";
            this.labelCopyrightText.Size = new System.Drawing.Size(69, 13);
            this.labelCopyrightText.TabIndex = 3;
            this.labelCopyrightText.Text = "(c) Copyright:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(162, 254);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "2000-2023, Quavirex, Inc.";
            // 
            // labelSupportPhoneText
            // 
            this.labelSupportPhoneText.AutoSize = true;
            this.labelSupportPhoneText.Location = new System.Drawing.Point(64, 283);
            this.labelSupportPhoneText.Name = "labelSupportPhoneText";
            this.labelSupportPhoneText.Size = new System.Drawing.Size(81, 13);
            this.labelSupportPhoneText.TabIndex = 5;
            this.labelSupportPhoneText.Text = "Support Phone:";
            // 
            // labelSupportEmailText
            // 
            this.labelSupportEmailText.AutoSize = true;
            this.labelSupportEmailText.Location = new System.Drawing.Point(64, 307);
            this.labelSupportEmailText.Name = "labelSupportEmailText";
            this.labelSupportEmailText.Size = new System.Drawing.Size(78, 13);
            this.labelSupportEmailText.TabIndex = 6;
            this.labelSupportEmailText.Text = "Support e-Mail:";
            // 
            // labelSupportPhoneValue
            // 
            this.labelSupportPhoneValue.AutoSize = true;
            this.labelSupportPhoneValue.Location = new System.Drawing.Point(162, 283);
            this.labelSupportPhoneValue.Name = "labelSupportPhoneValue";
            this.labelSupportPhoneValue.Size = new System.Drawing.Size(121, 13);
            this.labelSupportPhoneValue.TabIndex = 7;
            this.labelSupportPhoneValue.Text = "+1 (555) 555 0100 opt 2";
            // 
            // labelSupporteMailValue
            // 
            this.labelSupporteMailValue.AutoSize = true;
            this.labelSupporteMailValue.Location = new System.Drawing.Point(162, 307);
            this.labelSupporteMailValue.Name = "labelSupporteMailValue";
            this.labelSupporteMailValue.Size = new System.Drawing.Size(113, 13);
            this.labelSupporteMailValue.TabIndex = 8;
            this.labelSupporteMailValue.Text = "support@vendor.example";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(138, 331);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelBosonCEDT
            // 
            this.labelBosonCEDT.AutoSize = true;
            this.labelBosonCEDT.Location = new System.Drawing.Point(6, 29);
            this.labelBosonCEDT.Name = "labelBosonCEDT";
            this.labelBosonCEDT.Size = new System.Drawing.Size(94, 13);
            this.labelBosonCEDT.TabIndex = 10;
            this.labelBosonCEDT.Text = "BosonCE Desktop";
            // 
            // labelBosonCEInterfaceCommon
            // 
            this.labelBosonCEInterfaceCommon.AutoSize = true;
            this.labelBosonCEInterfaceCommon.Location = new System.Drawing.Point(6, 58);
            this.labelBosonCEInterfaceCommon.Name = "labelBosonCEInterfaceCommon";
            this.labelBosonCEInterfaceCommon.Size = new System.Drawing.Size(140, 13);
            this.labelBosonCEInterfaceCommon.TabIndex = 11;
            this.labelBosonCEInterfaceCommon.Text = "BosonCE Interface Common";
            // 
            // labelBosonCEInterfaceBosonStandard
            // 
            this.labelBosonCEInterfaceBosonStandard.AutoSize = true;
            this.labelBosonCEInterfaceBosonStandard.Location = new System.Drawing.Point(6, 87);
            this.labelBosonCEInterfaceBosonStandard.Name = "labelBosonCEInterfaceBosonStandard";
            this.labelBosonCEInterfaceBosonStandard.Size = new System.Drawing.Size(175, 13);
            this.labelBosonCEInterfaceBosonStandard.TabIndex = 12;
            this.labelBosonCEInterfaceBosonStandard.Text = "BosonCE Interface Boson Standard";
            // 
            // labelBosonCEInterfaceBadgerBeacon
            // 
            this.labelBosonCEInterfaceBadgerBeacon.AutoSize = true;
            this.labelBosonCEInterfaceBadgerBeacon.Location = new System.Drawing.Point(6, 116);
            this.labelBosonCEInterfaceBadgerBeacon.Name = "labelBosonCEInterfaceBadgerBeacon";
            this.labelBosonCEInterfaceBadgerBeacon.Size = new System.Drawing.Size(173, 13);
            this.labelBosonCEInterfaceBadgerBeacon.TabIndex = 13;
            this.labelBosonCEInterfaceBadgerBeacon.Text = "BosonCE Interface Badger Beacon";
            // 
            // groupBoxVersions
            // 
            this.groupBoxVersions.Controls.Add(this.labelVersionBosonCEInterfaceCalteRix);
            this.groupBoxVersions.Controls.Add(this.labelVersionBosonCEInterfaceBadgerBeacon);
            this.groupBoxVersions.Controls.Add(this.labelVersionBosonCEInterfaceBosonStandard);
            this.groupBoxVersions.Controls.Add(this.labelVersionBosonCEInterfaceCommon);
            this.groupBoxVersions.Controls.Add(this.labelBosonCEInterfaceCalteRix);
            this.groupBoxVersions.Controls.Add(this.labelVersionGarbeVel);
            this.groupBoxVersions.Controls.Add(this.labelBosonCEInterfaceBadgerBeacon);
            this.groupBoxVersions.Controls.Add(this.labelBosonCEDT);
            this.groupBoxVersions.Controls.Add(this.labelBosonCEInterfaceBosonStandard);
            this.groupBoxVersions.Controls.Add(this.labelBosonCEInterfaceCommon);
            this.groupBoxVersions.Location = new System.Drawing.Point(12, 67);
            this.groupBoxVersions.Name = "groupBoxVersions";
            this.groupBoxVersions.Size = new System.Drawing.Size(322, 172);
            this.groupBoxVersions.TabIndex = 15;
            this.groupBoxVersions.TabStop = false;
            this.groupBoxVersions.Text = "Versions";
            // 
            // labelBosonCEInterfaceCalteRix
            // 
            this.labelBosonCEInterfaceCalteRix.AutoSize = true;
            this.labelBosonCEInterfaceCalteRix.Location = new System.Drawing.Point(6, 145);
            this.labelBosonCEInterfaceCalteRix.Name = "labelBosonCEInterfaceCalteRix";
            this.labelBosonCEInterfaceCalteRix.Size = new System.Drawing.Size(155, 13);
            this.labelBosonCEInterfaceCalteRix.TabIndex = 14;
            this.labelBosonCEInterfaceCalteRix.Text = "BosonCE Interface CalteRix";
            // 
            // labelVersionBosonCEInterfaceCommon
            // 
            this.labelVersionBosonCEInterfaceCommon.AutoSize = true;
            this.labelVersionBosonCEInterfaceCommon.Location = new System.Drawing.Point(222, 58);
            this.labelVersionBosonCEInterfaceCommon.Name = "labelVersionBosonCEInterfaceCommon";
            this.labelVersionBosonCEInterfaceCommon.Size = new System.Drawing.Size(140, 13);
            this.labelVersionBosonCEInterfaceCommon.TabIndex = 15;
            this.labelVersionBosonCEInterfaceCommon.Text = "BosonCE Interface Common";
            // 
            // labelVersionBosonCEInterfaceBosonStandard
            // 
            this.labelVersionBosonCEInterfaceBosonStandard.AutoSize = true;
            this.labelVersionBosonCEInterfaceBosonStandard.Location = new System.Drawing.Point(222, 87);
            this.labelVersionBosonCEInterfaceBosonStandard.Name = "labelVersionBosonCEInterfaceBosonStandard";
            this.labelVersionBosonCEInterfaceBosonStandard.Size = new System.Drawing.Size(148, 13);
            this.labelVersionBosonCEInterfaceBosonStandard.TabIndex = 16;
            this.labelVersionBosonCEInterfaceBosonStandard.Text = "BosonCE Interface Boson Std";
            // 
            // labelVersionBosonCEInterfaceBadgerBeacon
            // 
            this.labelVersionBosonCEInterfaceBadgerBeacon.AutoSize = true;
            this.labelVersionBosonCEInterfaceBadgerBeacon.Location = new System.Drawing.Point(222, 116);
            this.labelVersionBosonCEInterfaceBadgerBeacon.Name = "labelVersionBosonCEInterfaceBadgerBeacon";
            this.labelVersionBosonCEInterfaceBadgerBeacon.Size = new System.Drawing.Size(94, 13);
            this.labelVersionBosonCEInterfaceBadgerBeacon.TabIndex = 17;
            this.labelVersionBosonCEInterfaceBadgerBeacon.Text = "BosonCE Desktop";
            // 
            // labelVersionBosonCEInterfaceCalteRix
            // 
            this.labelVersionBosonCEInterfaceCalteRix.AutoSize = true;
            this.labelVersionBosonCEInterfaceCalteRix.Location = new System.Drawing.Point(222, 145);
            this.labelVersionBosonCEInterfaceCalteRix.Name = "labelVersionBosonCEInterfaceCalteRix";
            this.labelVersionBosonCEInterfaceCalteRix.Size = new System.Drawing.Size(155, 13);
            this.labelVersionBosonCEInterfaceCalteRix.TabIndex = 18;
            this.labelVersionBosonCEInterfaceCalteRix.Text = "BosonCE Interface CalteRix";
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 373);
            this.Controls.Add(this.groupBoxVersions);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelSupporteMailValue);
            this.Controls.Add(this.labelSupportPhoneValue);
            this.Controls.Add(this.labelSupportEmailText);
            this.Controls.Add(this.labelSupportPhoneText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelCopyrightText);
            this.Controls.Add(this.labelVersionValue);
            this.Controls.Add(this.labelGarbeVel);
            this.Name = "frmAbout";
            this.Text = "About BosonCE-Desktop";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.groupBoxVersions.ResumeLayout(false);
            this.groupBoxVersions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelGarbeVel;
        private System.Windows.Forms.Label labelVersionGarbeVel;
        private System.Windows.Forms.Label labelVersionValue;
        private System.Windows.Forms.Label labelCopyrightText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelSupportPhoneText;
        private System.Windows.Forms.Label labelSupportEmailText;
        private System.Windows.Forms.Label labelSupportPhoneValue;
        private System.Windows.Forms.Label labelSupporteMailValue;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelBosonCEDT;
        private System.Windows.Forms.Label labelBosonCEInterfaceCommon;
        private System.Windows.Forms.Label labelBosonCEInterfaceBosonStandard;
        private System.Windows.Forms.Label labelBosonCEInterfaceBadgerBeacon;
        private System.Windows.Forms.GroupBox groupBoxVersions;
        private System.Windows.Forms.Label labelVersionBosonCEInterfaceCalteRix;
        private System.Windows.Forms.Label labelVersionBosonCEInterfaceBadgerBeacon;
        private System.Windows.Forms.Label labelVersionBosonCEInterfaceBosonStandard;
        private System.Windows.Forms.Label labelVersionBosonCEInterfaceCommon;
        private System.Windows.Forms.Label labelBosonCEInterfaceCalteRix;
    }
}
