namespace GarbeVel
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataCollectorSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataCollectorCodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpGuideDesktop = new System.Windows.Forms.ToolStripMenuItem();
            this.helpGuideWinCEHandheld = new System.Windows.Forms.ToolStripMenuItem();
            this.verifyBosonCEServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripVersionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripServiceStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonAcceptInputFile = new System.Windows.Forms.Button();
            this.buttonCreateAssignments = new System.Windows.Forms.Button();
            this.buttonBuildRoutes = new System.Windows.Forms.Button();
            this.buttonViewUnloadedData = new System.Windows.Forms.Button();
            this.buttonCreateReports = new System.Windows.Forms.Button();
            this.buttonWriteOutputFile = new System.Windows.Forms.Button();
            this.buttonArchivePreviousCycle = new System.Windows.Forms.Button();
            this.dataGridRoutes = new System.Windows.Forms.DataGridView();
            this.buttonExitProgram = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRoutes)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.configureToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(888, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // configureToolStripMenuItem
            // 
            this.configureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applicationSettingsToolStripMenuItem,
            this.dataCollectorSettingsToolStripMenuItem,
            this.dataCollectorCodesToolStripMenuItem});
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            this.configureToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.configureToolStripMenuItem.Text = "Configure";
            // 
            // applicationSettingsToolStripMenuItem
            // 
            this.applicationSettingsToolStripMenuItem.Name = "applicationSettingsToolStripMenuItem";
            this.applicationSettingsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.applicationSettingsToolStripMenuItem.Text = "Application Settings";
            this.applicationSettingsToolStripMenuItem.Click += new System.EventHandler(this.applicationSettingsToolStripMenuItem_Click);
            // 
            // dataCollectorSettingsToolStripMenuItem
            // 
            this.dataCollectorSettingsToolStripMenuItem.Name = "dataCollectorSettingsToolStripMenuItem";
            this.dataCollectorSettingsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.dataCollectorSettingsToolStripMenuItem.Text = "Data Collector Settings";
            this.dataCollectorSettingsToolStripMenuItem.Click += new System.EventHandler(this.dataCollectorSettingsToolStripMenuItem_Click);
            // 
            // dataCollectorCodesToolStripMenuItem
            // 
            this.dataCollectorCodesToolStripMenuItem.Name = "dataCollectorCodesToolStripMenuItem";
            this.dataCollectorCodesToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.dataCollectorCodesToolStripMenuItem.Text = "Data Collector Codes";
            this.dataCollectorCodesToolStripMenuItem.Click += new System.EventHandler(this.dataCollectorCodesToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Visible = false;
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.helpGuideDesktop,
            this.helpGuideWinCEHandheld,
            this.verifyBosonCEServiceToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // helpGuideDesktop
            // 
            this.helpGuideDesktop.Name = "helpGuideDesktop";
            this.helpGuideDesktop.Size = new System.Drawing.Size(228, 22);
            this.helpGuideDesktop.Text = "Help Guide-Desktop";
            this.helpGuideDesktop.Click += new System.EventHandler(this.helpGuideDesktop_Click);
            // 
            // helpGuideWinCEHandheld
            // 
            this.helpGuideWinCEHandheld.Name = "helpGuideWinCEHandheld";
            this.helpGuideWinCEHandheld.Size = new System.Drawing.Size(228, 22);
            this.helpGuideWinCEHandheld.Text = "Help Guide-WinCE Handheld";
            this.helpGuideWinCEHandheld.Click += new System.EventHandler(this.helpGuideWinCEHandheld_Click);
            // 
            // verifyBosonCEServiceToolStripMenuItem
            // 
            this.verifyBosonCEServiceToolStripMenuItem.Name = "verifyBosonCEServiceToolStripMenuItem";
            this.verifyBosonCEServiceToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.verifyBosonCEServiceToolStripMenuItem.Text = "Verify BosonCE Service";
            this.verifyBosonCEServiceToolStripMenuItem.Click += new System.EventHandler(this.verifyBosonCEServiceToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripVersionLabel,
            this.toolStripServiceStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 382);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(888, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.AutoSize = false;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(200, 17);
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripVersionLabel
            // 
            this.toolStripVersionLabel.AutoSize = false;
            this.toolStripVersionLabel.Name = "toolStripVersionLabel";
            this.toolStripVersionLabel.Size = new System.Drawing.Size(150, 17);
            this.toolStripVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripServiceStatus
            // 
            this.toolStripServiceStatus.AutoSize = false;
            this.toolStripServiceStatus.Name = "toolStripServiceStatus";
            this.toolStripServiceStatus.Size = new System.Drawing.Size(160, 17);
            this.toolStripServiceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonAcceptInputFile
            // 
            this.buttonAcceptInputFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAcceptInputFile.Location = new System.Drawing.Point(12, 80);
            this.buttonAcceptInputFile.Name = "buttonAcceptInputFile";
            this.buttonAcceptInputFile.Size = new System.Drawing.Size(235, 35);
            this.buttonAcceptInputFile.TabIndex = 20;
            this.buttonAcceptInputFile.Text = "2. Accept Input File";
            this.buttonAcceptInputFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAcceptInputFile.UseVisualStyleBackColor = true;
            this.buttonAcceptInputFile.Click += new System.EventHandler(this.buttonAcceptInputFile_Click);
            // 
            // buttonCreateAssignments
            // 
            this.buttonCreateAssignments.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCreateAssignments.Location = new System.Drawing.Point(12, 121);
            this.buttonCreateAssignments.Name = "buttonCreateAssignments";
            this.buttonCreateAssignments.Size = new System.Drawing.Size(235, 35);
            this.buttonCreateAssignments.TabIndex = 30;
            this.buttonCreateAssignments.Text = "3. Create Assignments";
            this.buttonCreateAssignments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCreateAssignments.UseVisualStyleBackColor = true;
            this.buttonCreateAssignments.Visible = false;
            this.buttonCreateAssignments.Click += new System.EventHandler(this.buttonCreateAssignments_Click);
            // 
            // buttonBuildRoutes
            // 
            this.buttonBuildRoutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBuildRoutes.Location = new System.Drawing.Point(12, 162);
            this.buttonBuildRoutes.Name = "buttonBuildRoutes";
            this.buttonBuildRoutes.Size = new System.Drawing.Size(235, 35);
            this.buttonBuildRoutes.TabIndex = 40;
            this.buttonBuildRoutes.Text = "4. Build Routes";
            this.buttonBuildRoutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBuildRoutes.UseVisualStyleBackColor = true;
            this.buttonBuildRoutes.Click += new System.EventHandler(this.buttonBuildRoutes_Click);
            // 
            // buttonViewUnloadedData
            // 
            this.buttonViewUnloadedData.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonViewUnloadedData.Location = new System.Drawing.Point(12, 203);
            this.buttonViewUnloadedData.Name = "buttonViewUnloadedData";
            this.buttonViewUnloadedData.Size = new System.Drawing.Size(235, 35);
            this.buttonViewUnloadedData.TabIndex = 50;
            this.buttonViewUnloadedData.Text = "5. View Unloaded Data";
            this.buttonViewUnloadedData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonViewUnloadedData.UseVisualStyleBackColor = true;
            this.buttonViewUnloadedData.Visible = false;
            this.buttonViewUnloadedData.Click += new System.EventHandler(this.buttonViewUnloadedData_Click);
            // 
            // buttonCreateReports
            // 
            this.buttonCreateReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCreateReports.Location = new System.Drawing.Point(12, 244);
            this.buttonCreateReports.Name = "buttonCreateReports";
            this.buttonCreateReports.Size = new System.Drawing.Size(235, 35);
            this.buttonCreateReports.TabIndex = 60;
            this.buttonCreateReports.Text = "6. Create Reports";
            this.buttonCreateReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCreateReports.UseVisualStyleBackColor = true;
            this.buttonCreateReports.Click += new System.EventHandler(this.buttonCreateReports_Click);
            // 
            // buttonWriteOutputFile
            // 
            this.buttonWriteOutputFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonWriteOutputFile.Location = new System.Drawing.Point(12, 285);
            this.buttonWriteOutputFile.Name = "buttonWriteOutputFile";
            this.buttonWriteOutputFile.Size = new System.Drawing.Size(235, 35);
            this.buttonWriteOutputFile.TabIndex = 70;
            this.buttonWriteOutputFile.Text = "7. Write Output File";
            this.buttonWriteOutputFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonWriteOutputFile.UseVisualStyleBackColor = true;
            this.buttonWriteOutputFile.Click += new System.EventHandler(this.buttonWriteOutputFile_Click);
            // 
            // buttonArchivePreviousCycle
            // 
            this.buttonArchivePreviousCycle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonArchivePreviousCycle.Location = new System.Drawing.Point(12, 39);
            this.buttonArchivePreviousCycle.Name = "buttonArchivePreviousCycle";
            this.buttonArchivePreviousCycle.Size = new System.Drawing.Size(235, 35);
            this.buttonArchivePreviousCycle.TabIndex = 10;
            this.buttonArchivePreviousCycle.Text = "1. Archive Previous Cycle";
            this.buttonArchivePreviousCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonArchivePreviousCycle.UseVisualStyleBackColor = true;
            this.buttonArchivePreviousCycle.Click += new System.EventHandler(this.buttonArchivePreviousCycle_Click);
            // 
            // dataGridRoutes
            // 
            this.dataGridRoutes.AllowUserToAddRows = false;
            this.dataGridRoutes.AllowUserToDeleteRows = false;
            this.dataGridRoutes.AllowUserToResizeColumns = false;
            this.dataGridRoutes.AllowUserToResizeRows = false;
            this.dataGridRoutes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridRoutes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridRoutes.Location = new System.Drawing.Point(252, 39);
            this.dataGridRoutes.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridRoutes.Name = "dataGridRoutes";
            this.dataGridRoutes.ReadOnly = true;
            this.dataGridRoutes.RowHeadersVisible = false;
            this.dataGridRoutes.RowTemplate.Height = 24;
            this.dataGridRoutes.ShowCellErrors = false;
            this.dataGridRoutes.ShowCellToolTips = false;
            this.dataGridRoutes.ShowEditingIcon = false;
            this.dataGridRoutes.ShowRowErrors = false;
            this.dataGridRoutes.Size = new System.Drawing.Size(625, 281);
            this.dataGridRoutes.TabIndex = 11;
            this.dataGridRoutes.TabStop = false;
            // 
            // buttonExitProgram
            // 
            this.buttonExitProgram.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExitProgram.Location = new System.Drawing.Point(12, 327);
            this.buttonExitProgram.Name = "buttonExitProgram";
            this.buttonExitProgram.Size = new System.Drawing.Size(235, 35);
            this.buttonExitProgram.TabIndex = 71;
            this.buttonExitProgram.Text = "0. Exit Program";
            this.buttonExitProgram.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExitProgram.UseVisualStyleBackColor = true;
            this.buttonExitProgram.Click += new System.EventHandler(this.buttonExitProgram_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRefresh.Location = new System.Drawing.Point(782, 322);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(95, 45);
            this.buttonRefresh.TabIndex = 72;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 404);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonExitProgram);
            this.Controls.Add(this.dataGridRoutes);
            this.Controls.Add(this.buttonArchivePreviousCycle);
            this.Controls.Add(this.buttonWriteOutputFile);
            this.Controls.Add(this.buttonCreateReports);
            this.Controls.Add(this.buttonViewUnloadedData);
            this.Controls.Add(this.buttonBuildRoutes);
            this.Controls.Add(this.buttonCreateAssignments);
            this.Controls.Add(this.buttonAcceptInputFile);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "Boson CE Desktop Main";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRoutes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpGuideDesktop;
        private System.Windows.Forms.ToolStripMenuItem verifyBosonCEServiceToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem applicationSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataCollectorSettingsToolStripMenuItem;
        private System.Windows.Forms.Button buttonAcceptInputFile;
        private System.Windows.Forms.Button buttonCreateAssignments;
        private System.Windows.Forms.Button buttonBuildRoutes;
        private System.Windows.Forms.Button buttonViewUnloadedData;
        private System.Windows.Forms.Button buttonCreateReports;
        private System.Windows.Forms.Button buttonWriteOutputFile;
        private System.Windows.Forms.Button buttonArchivePreviousCycle;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridRoutes;
        private System.Windows.Forms.Button buttonExitProgram;
        private System.Windows.Forms.ToolStripStatusLabel toolStripVersionLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripServiceStatus;
        private System.Windows.Forms.ToolStripMenuItem dataCollectorCodesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpGuideWinCEHandheld;
        private System.Windows.Forms.Button buttonRefresh;
    }
}
