namespace VisitorManagementSystem
{
    partial class FrmExhibitor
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.grpDetails = new System.Windows.Forms.GroupBox();
            this.lblParticipantID = new System.Windows.Forms.Label();
            this.txtParticipantID = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblFName = new System.Windows.Forms.Label();
            this.txtFName = new System.Windows.Forms.TextBox();
            this.lblLName = new System.Windows.Forms.Label();
            this.txtLName = new System.Windows.Forms.TextBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.txtPosition = new System.Windows.Forms.TextBox();
            this.lblEmailAdd = new System.Windows.Forms.Label();
            this.txtEmailAdd = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblCompanyWebsite = new System.Windows.Forms.Label();
            this.txtCompanyWebsite = new System.Windows.Forms.TextBox();
            this.lblDateTimeAdded = new System.Windows.Forms.Label();
            this.txtDateTimeAdded = new System.Windows.Forms.TextBox();
            this.lblTelephoneFaxNumber = new System.Windows.Forms.Label();
            this.txtTelephoneFaxNumber = new System.Windows.Forms.TextBox();
            this.lblInquiry = new System.Windows.Forms.Label();
            this.txtInquiry = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSwitchModule = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.dgvVisitors = new System.Windows.Forms.DataGridView();
            this.tmrCardPresence = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.grpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVisitors)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLogo.Location = new System.Drawing.Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(760, 80);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.lblParticipantID);
            this.grpDetails.Controls.Add(this.txtParticipantID);
            this.grpDetails.Controls.Add(this.lblCompanyName);
            this.grpDetails.Controls.Add(this.txtCompanyName);
            this.grpDetails.Controls.Add(this.lblFName);
            this.grpDetails.Controls.Add(this.txtFName);
            this.grpDetails.Controls.Add(this.lblLName);
            this.grpDetails.Controls.Add(this.txtLName);
            this.grpDetails.Controls.Add(this.lblPosition);
            this.grpDetails.Controls.Add(this.txtPosition);
            this.grpDetails.Controls.Add(this.lblEmailAdd);
            this.grpDetails.Controls.Add(this.txtEmailAdd);
            this.grpDetails.Controls.Add(this.lblLocation);
            this.grpDetails.Controls.Add(this.txtLocation);
            this.grpDetails.Controls.Add(this.lblCompanyWebsite);
            this.grpDetails.Controls.Add(this.txtCompanyWebsite);
            this.grpDetails.Controls.Add(this.lblDateTimeAdded);
            this.grpDetails.Controls.Add(this.txtDateTimeAdded);
            this.grpDetails.Controls.Add(this.lblTelephoneFaxNumber);
            this.grpDetails.Controls.Add(this.txtTelephoneFaxNumber);
            this.grpDetails.Controls.Add(this.lblInquiry);
            this.grpDetails.Controls.Add(this.txtInquiry);
            this.grpDetails.Location = new System.Drawing.Point(12, 86);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(736, 194);
            this.grpDetails.TabIndex = 1;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Participant";
            // 
            // lblParticipantID
            // 
            this.lblParticipantID.AutoSize = true;
            this.lblParticipantID.Location = new System.Drawing.Point(10, 25);
            this.lblParticipantID.Name = "lblParticipantID";
            this.lblParticipantID.TabIndex = 0;
            this.lblParticipantID.Text = "Participant ID:";
            // 
            // txtParticipantID
            // 
            this.txtParticipantID.Location = new System.Drawing.Point(120, 22);
            this.txtParticipantID.Name = "txtParticipantID";
            this.txtParticipantID.ReadOnly = true;
            this.txtParticipantID.Size = new System.Drawing.Size(240, 20);
            this.txtParticipantID.TabIndex = 1;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(10, 53);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.TabIndex = 2;
            this.lblCompanyName.Text = "Company:";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(120, 50);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.ReadOnly = true;
            this.txtCompanyName.Size = new System.Drawing.Size(240, 20);
            this.txtCompanyName.TabIndex = 3;
            // 
            // lblFName
            // 
            this.lblFName.AutoSize = true;
            this.lblFName.Location = new System.Drawing.Point(10, 81);
            this.lblFName.Name = "lblFName";
            this.lblFName.TabIndex = 4;
            this.lblFName.Text = "First Name:";
            // 
            // txtFName
            // 
            this.txtFName.Location = new System.Drawing.Point(120, 78);
            this.txtFName.Name = "txtFName";
            this.txtFName.ReadOnly = true;
            this.txtFName.Size = new System.Drawing.Size(240, 20);
            this.txtFName.TabIndex = 5;
            // 
            // lblLName
            // 
            this.lblLName.AutoSize = true;
            this.lblLName.Location = new System.Drawing.Point(10, 109);
            this.lblLName.Name = "lblLName";
            this.lblLName.TabIndex = 6;
            this.lblLName.Text = "Last Name:";
            // 
            // txtLName
            // 
            this.txtLName.Location = new System.Drawing.Point(120, 106);
            this.txtLName.Name = "txtLName";
            this.txtLName.ReadOnly = true;
            this.txtLName.Size = new System.Drawing.Size(240, 20);
            this.txtLName.TabIndex = 7;
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(10, 137);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.TabIndex = 8;
            this.lblPosition.Text = "Position:";
            // 
            // txtPosition
            // 
            this.txtPosition.Location = new System.Drawing.Point(120, 134);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.ReadOnly = true;
            this.txtPosition.Size = new System.Drawing.Size(240, 20);
            this.txtPosition.TabIndex = 9;
            // 
            // lblEmailAdd
            // 
            this.lblEmailAdd.AutoSize = true;
            this.lblEmailAdd.Location = new System.Drawing.Point(10, 165);
            this.lblEmailAdd.Name = "lblEmailAdd";
            this.lblEmailAdd.TabIndex = 10;
            this.lblEmailAdd.Text = "E-mail:";
            // 
            // txtEmailAdd
            // 
            this.txtEmailAdd.Location = new System.Drawing.Point(120, 162);
            this.txtEmailAdd.Name = "txtEmailAdd";
            this.txtEmailAdd.ReadOnly = true;
            this.txtEmailAdd.Size = new System.Drawing.Size(240, 20);
            this.txtEmailAdd.TabIndex = 11;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(375, 25);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.TabIndex = 12;
            this.lblLocation.Text = "Location:";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(485, 22);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(240, 20);
            this.txtLocation.TabIndex = 13;
            // 
            // lblCompanyWebsite
            // 
            this.lblCompanyWebsite.AutoSize = true;
            this.lblCompanyWebsite.Location = new System.Drawing.Point(375, 53);
            this.lblCompanyWebsite.Name = "lblCompanyWebsite";
            this.lblCompanyWebsite.TabIndex = 14;
            this.lblCompanyWebsite.Text = "Website:";
            // 
            // txtCompanyWebsite
            // 
            this.txtCompanyWebsite.Location = new System.Drawing.Point(485, 50);
            this.txtCompanyWebsite.Name = "txtCompanyWebsite";
            this.txtCompanyWebsite.ReadOnly = true;
            this.txtCompanyWebsite.Size = new System.Drawing.Size(240, 20);
            this.txtCompanyWebsite.TabIndex = 15;
            // 
            // lblDateTimeAdded
            // 
            this.lblDateTimeAdded.AutoSize = true;
            this.lblDateTimeAdded.Location = new System.Drawing.Point(375, 81);
            this.lblDateTimeAdded.Name = "lblDateTimeAdded";
            this.lblDateTimeAdded.TabIndex = 16;
            this.lblDateTimeAdded.Text = "Date Registered:";
            // 
            // txtDateTimeAdded
            // 
            this.txtDateTimeAdded.Location = new System.Drawing.Point(485, 78);
            this.txtDateTimeAdded.Name = "txtDateTimeAdded";
            this.txtDateTimeAdded.ReadOnly = true;
            this.txtDateTimeAdded.Size = new System.Drawing.Size(240, 20);
            this.txtDateTimeAdded.TabIndex = 17;
            // 
            // lblTelephoneFaxNumber
            // 
            this.lblTelephoneFaxNumber.AutoSize = true;
            this.lblTelephoneFaxNumber.Location = new System.Drawing.Point(375, 109);
            this.lblTelephoneFaxNumber.Name = "lblTelephoneFaxNumber";
            this.lblTelephoneFaxNumber.TabIndex = 18;
            this.lblTelephoneFaxNumber.Text = "Telephone/Fax:";
            // 
            // txtTelephoneFaxNumber
            // 
            this.txtTelephoneFaxNumber.Location = new System.Drawing.Point(485, 106);
            this.txtTelephoneFaxNumber.Name = "txtTelephoneFaxNumber";
            this.txtTelephoneFaxNumber.ReadOnly = true;
            this.txtTelephoneFaxNumber.Size = new System.Drawing.Size(240, 20);
            this.txtTelephoneFaxNumber.TabIndex = 19;
            // 
            // lblInquiry
            // 
            this.lblInquiry.AutoSize = true;
            this.lblInquiry.Location = new System.Drawing.Point(375, 137);
            this.lblInquiry.Name = "lblInquiry";
            this.lblInquiry.TabIndex = 20;
            this.lblInquiry.Text = "Inquiry:";
            // 
            // txtInquiry
            // 
            this.txtInquiry.MaxLength = Common.INQUIRY_MAX_LEN;
            this.txtInquiry.Location = new System.Drawing.Point(485, 134);
            this.txtInquiry.Multiline = true;
            this.txtInquiry.Name = "txtInquiry";
            this.txtInquiry.Size = new System.Drawing.Size(240, 48);
            this.txtInquiry.TabIndex = 21;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 288);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSwitchModule
            // 
            this.btnSwitchModule.Location = new System.Drawing.Point(132, 288);
            this.btnSwitchModule.Name = "btnSwitchModule";
            this.btnSwitchModule.Size = new System.Drawing.Size(110, 30);
            this.btnSwitchModule.TabIndex = 3;
            this.btnSwitchModule.Text = "S&witch Module";
            this.btnSwitchModule.UseVisualStyleBackColor = true;
            this.btnSwitchModule.Click += new System.EventHandler(this.btnSwitchModule_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(262, 296);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "No card on the reader.";
            // 
            // dgvVisitors
            // 
            this.dgvVisitors.AllowUserToAddRows = false;
            this.dgvVisitors.AllowUserToDeleteRows = false;
            this.dgvVisitors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvVisitors.Location = new System.Drawing.Point(12, 326);
            this.dgvVisitors.Name = "dgvVisitors";
            this.dgvVisitors.ReadOnly = true;
            this.dgvVisitors.Size = new System.Drawing.Size(736, 222);
            this.dgvVisitors.TabIndex = 5;
            // 
            // tmrCardPresence
            // 
            this.tmrCardPresence.Interval = 500;
            this.tmrCardPresence.Tick += new System.EventHandler(this.tmrCardPresence_Tick);
            // 
            // FrmExhibitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.grpDetails);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSwitchModule);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.dgvVisitors);
            this.Name = "FrmExhibitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visitor Management System - Exhibitor";
            this.Load += new System.EventHandler(this.FrmExhibitor_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmExhibitor_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExhibitor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Common.FuncExitOnUserClose);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVisitors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.GroupBox grpDetails;
        private System.Windows.Forms.Label lblParticipantID;
        private System.Windows.Forms.TextBox txtParticipantID;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblFName;
        private System.Windows.Forms.TextBox txtFName;
        private System.Windows.Forms.Label lblLName;
        private System.Windows.Forms.TextBox txtLName;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.TextBox txtPosition;
        private System.Windows.Forms.Label lblEmailAdd;
        private System.Windows.Forms.TextBox txtEmailAdd;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblCompanyWebsite;
        private System.Windows.Forms.TextBox txtCompanyWebsite;
        private System.Windows.Forms.Label lblDateTimeAdded;
        private System.Windows.Forms.TextBox txtDateTimeAdded;
        private System.Windows.Forms.Label lblTelephoneFaxNumber;
        private System.Windows.Forms.TextBox txtTelephoneFaxNumber;
        private System.Windows.Forms.Label lblInquiry;
        private System.Windows.Forms.TextBox txtInquiry;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSwitchModule;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView dgvVisitors;
        private System.Windows.Forms.Timer tmrCardPresence;
    }
}
