namespace VisitorManagementSystem
{
    partial class FrmRegistration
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
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblFName = new System.Windows.Forms.Label();
            this.txtFName = new System.Windows.Forms.TextBox();
            this.lblLName = new System.Windows.Forms.Label();
            this.txtLName = new System.Windows.Forms.TextBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.txtPosition = new System.Windows.Forms.TextBox();
            this.lblTelephoneFaxNumber = new System.Windows.Forms.Label();
            this.txtTelephoneFaxNumber = new System.Windows.Forms.TextBox();
            this.lblEmailAdd = new System.Windows.Forms.Label();
            this.txtEmailAdd = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblCompanyWebsite = new System.Windows.Forms.Label();
            this.txtCompanyWebsite = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnSwitchModule = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.dgvParticipants = new System.Windows.Forms.DataGridView();
            this.tmrCardPresence = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.grpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParticipants)).BeginInit();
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
            this.grpDetails.Controls.Add(this.lblCompanyName);
            this.grpDetails.Controls.Add(this.txtCompanyName);
            this.grpDetails.Controls.Add(this.lblFName);
            this.grpDetails.Controls.Add(this.txtFName);
            this.grpDetails.Controls.Add(this.lblLName);
            this.grpDetails.Controls.Add(this.txtLName);
            this.grpDetails.Controls.Add(this.lblPosition);
            this.grpDetails.Controls.Add(this.txtPosition);
            this.grpDetails.Controls.Add(this.lblTelephoneFaxNumber);
            this.grpDetails.Controls.Add(this.txtTelephoneFaxNumber);
            this.grpDetails.Controls.Add(this.lblEmailAdd);
            this.grpDetails.Controls.Add(this.txtEmailAdd);
            this.grpDetails.Controls.Add(this.lblLocation);
            this.grpDetails.Controls.Add(this.txtLocation);
            this.grpDetails.Controls.Add(this.lblCompanyWebsite);
            this.grpDetails.Controls.Add(this.txtCompanyWebsite);
            this.grpDetails.Location = new System.Drawing.Point(12, 86);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(736, 138);
            this.grpDetails.TabIndex = 1;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Participant";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(10, 25);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.TabIndex = 0;
            this.lblCompanyName.Text = "Company:";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.MaxLength = Common.COMPANY_NAME_MAX_LEN;
            this.txtCompanyName.Location = new System.Drawing.Point(120, 22);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(240, 20);
            this.txtCompanyName.TabIndex = 1;
            // 
            // lblFName
            // 
            this.lblFName.AutoSize = true;
            this.lblFName.Location = new System.Drawing.Point(10, 53);
            this.lblFName.Name = "lblFName";
            this.lblFName.TabIndex = 2;
            this.lblFName.Text = "First Name:";
            // 
            // txtFName
            // 
            this.txtFName.MaxLength = Common.FIRST_NAME_MAX_LEN;
            this.txtFName.Location = new System.Drawing.Point(120, 50);
            this.txtFName.Name = "txtFName";
            this.txtFName.Size = new System.Drawing.Size(240, 20);
            this.txtFName.TabIndex = 3;
            // 
            // lblLName
            // 
            this.lblLName.AutoSize = true;
            this.lblLName.Location = new System.Drawing.Point(10, 81);
            this.lblLName.Name = "lblLName";
            this.lblLName.TabIndex = 4;
            this.lblLName.Text = "Last Name:";
            // 
            // txtLName
            // 
            this.txtLName.MaxLength = Common.LAST_NAME_MAX_LEN;
            this.txtLName.Location = new System.Drawing.Point(120, 78);
            this.txtLName.Name = "txtLName";
            this.txtLName.Size = new System.Drawing.Size(240, 20);
            this.txtLName.TabIndex = 5;
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(10, 109);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.TabIndex = 6;
            this.lblPosition.Text = "Position:";
            // 
            // txtPosition
            // 
            this.txtPosition.MaxLength = Common.POSITION_MAX_LEN;
            this.txtPosition.Location = new System.Drawing.Point(120, 106);
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(240, 20);
            this.txtPosition.TabIndex = 7;
            // 
            // lblTelephoneFaxNumber
            // 
            this.lblTelephoneFaxNumber.AutoSize = true;
            this.lblTelephoneFaxNumber.Location = new System.Drawing.Point(375, 25);
            this.lblTelephoneFaxNumber.Name = "lblTelephoneFaxNumber";
            this.lblTelephoneFaxNumber.TabIndex = 8;
            this.lblTelephoneFaxNumber.Text = "Telephone/Fax:";
            // 
            // txtTelephoneFaxNumber
            // 
            this.txtTelephoneFaxNumber.MaxLength = Common.TELEPHONE_FAX_NUMBER_MAX_LEN;
            this.txtTelephoneFaxNumber.Location = new System.Drawing.Point(485, 22);
            this.txtTelephoneFaxNumber.Name = "txtTelephoneFaxNumber";
            this.txtTelephoneFaxNumber.Size = new System.Drawing.Size(240, 20);
            this.txtTelephoneFaxNumber.TabIndex = 9;
            // 
            // lblEmailAdd
            // 
            this.lblEmailAdd.AutoSize = true;
            this.lblEmailAdd.Location = new System.Drawing.Point(375, 53);
            this.lblEmailAdd.Name = "lblEmailAdd";
            this.lblEmailAdd.TabIndex = 10;
            this.lblEmailAdd.Text = "E-mail:";
            // 
            // txtEmailAdd
            // 
            this.txtEmailAdd.MaxLength = Common.EMAIL_ADD_MAX_LEN;
            this.txtEmailAdd.Location = new System.Drawing.Point(485, 50);
            this.txtEmailAdd.Name = "txtEmailAdd";
            this.txtEmailAdd.Size = new System.Drawing.Size(240, 20);
            this.txtEmailAdd.TabIndex = 11;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(375, 81);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.TabIndex = 12;
            this.lblLocation.Text = "Location:";
            // 
            // txtLocation
            // 
            this.txtLocation.MaxLength = Common.LOCATION_MAX_LEN;
            this.txtLocation.Location = new System.Drawing.Point(485, 78);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(240, 20);
            this.txtLocation.TabIndex = 13;
            // 
            // lblCompanyWebsite
            // 
            this.lblCompanyWebsite.AutoSize = true;
            this.lblCompanyWebsite.Location = new System.Drawing.Point(375, 109);
            this.lblCompanyWebsite.Name = "lblCompanyWebsite";
            this.lblCompanyWebsite.TabIndex = 14;
            this.lblCompanyWebsite.Text = "Website:";
            // 
            // txtCompanyWebsite
            // 
            this.txtCompanyWebsite.MaxLength = Common.COMPANY_WEBSITE_MAX_LEN;
            this.txtCompanyWebsite.Location = new System.Drawing.Point(485, 106);
            this.txtCompanyWebsite.Name = "txtCompanyWebsite";
            this.txtCompanyWebsite.Size = new System.Drawing.Size(240, 20);
            this.txtCompanyWebsite.TabIndex = 15;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(12, 232);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(110, 30);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "&Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnSwitchModule
            // 
            this.btnSwitchModule.Location = new System.Drawing.Point(132, 232);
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
            this.lblStatus.Location = new System.Drawing.Point(262, 240);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "No card on the reader.";
            // 
            // dgvParticipants
            // 
            this.dgvParticipants.AllowUserToAddRows = false;
            this.dgvParticipants.AllowUserToDeleteRows = false;
            this.dgvParticipants.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvParticipants.Location = new System.Drawing.Point(12, 270);
            this.dgvParticipants.Name = "dgvParticipants";
            this.dgvParticipants.ReadOnly = true;
            this.dgvParticipants.Size = new System.Drawing.Size(736, 278);
            this.dgvParticipants.TabIndex = 5;
            // 
            // tmrCardPresence
            // 
            this.tmrCardPresence.Interval = 500;
            this.tmrCardPresence.Tick += new System.EventHandler(this.tmrCardPresence_Tick);
            // 
            // FrmRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.grpDetails);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnSwitchModule);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.dgvParticipants);
            this.Name = "FrmRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visitor Management System - Registration";
            this.Load += new System.EventHandler(this.FrmRegistration_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmRegistration_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRegistration_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(Common.FuncExitOnUserClose);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParticipants)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.GroupBox grpDetails;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblFName;
        private System.Windows.Forms.TextBox txtFName;
        private System.Windows.Forms.Label lblLName;
        private System.Windows.Forms.TextBox txtLName;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.TextBox txtPosition;
        private System.Windows.Forms.Label lblTelephoneFaxNumber;
        private System.Windows.Forms.TextBox txtTelephoneFaxNumber;
        private System.Windows.Forms.Label lblEmailAdd;
        private System.Windows.Forms.TextBox txtEmailAdd;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblCompanyWebsite;
        private System.Windows.Forms.TextBox txtCompanyWebsite;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnSwitchModule;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView dgvParticipants;
        private System.Windows.Forms.Timer tmrCardPresence;
    }
}
