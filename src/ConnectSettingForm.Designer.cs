namespace DorneVo
{
    partial class ConnectSettingForm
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
            this.rdoCOM = new System.Windows.Forms.RadioButton();
            this.rdoTCP = new System.Windows.Forms.RadioButton();
            this.lblPortName = new System.Windows.Forms.Label();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.lblDataBits = new System.Windows.Forms.Label();
            this.lblParity = new System.Windows.Forms.Label();
            this.lblStopBits = new System.Windows.Forms.Label();
            this.cboPortName = new System.Windows.Forms.ComboBox();
            this.cboBaudRate = new System.Windows.Forms.ComboBox();
            this.cboDataBits = new System.Windows.Forms.ComboBox();
            this.cboParity = new System.Windows.Forms.ComboBox();
            this.cboStopBits = new System.Windows.Forms.ComboBox();
            this.rdoRTU = new System.Windows.Forms.RadioButton();
            this.rdoASCII = new System.Windows.Forms.RadioButton();
            this.grpCOM = new System.Windows.Forms.GroupBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.grpTCP = new System.Windows.Forms.GroupBox();
            this.lblStation = new System.Windows.Forms.Label();
            this.nudStation = new System.Windows.Forms.NumericUpDown();
            this.btnConnect = new System.Windows.Forms.Button();
            this.grpCOM.SuspendLayout();
            this.grpTCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStation)).BeginInit();
            this.SuspendLayout();
            // 
            // rdoCOM
            // 
            this.rdoCOM.AutoSize = true;
            this.rdoCOM.Location = new System.Drawing.Point(12, 12);
            this.rdoCOM.Name = "rdoCOM";
            this.rdoCOM.Size = new System.Drawing.Size(60, 16);
            this.rdoCOM.TabIndex = 1;
            this.rdoCOM.Text = "COM";
            this.rdoCOM.UseVisualStyleBackColor = true;
            this.rdoCOM.CheckedChanged += new System.EventHandler(this.rdoCOM_CheckedChanged);
            // 
            // rdoTCP
            // 
            this.rdoTCP.AutoSize = true;
            this.rdoTCP.Checked = true;
            this.rdoTCP.Location = new System.Drawing.Point(90, 12);
            this.rdoTCP.Name = "rdoTCP";
            this.rdoTCP.Size = new System.Drawing.Size(60, 16);
            this.rdoTCP.TabIndex = 2;
            this.rdoTCP.Text = "TCP";
            this.rdoTCP.UseVisualStyleBackColor = true;
            // 
            // lblPortName
            // 
            this.lblPortName.AutoSize = true;
            this.lblPortName.Location = new System.Drawing.Point(10, 24);
            this.lblPortName.Name = "lblPortName";
            this.lblPortName.Size = new System.Drawing.Size(80, 12);
            this.lblPortName.TabIndex = 3;
            this.lblPortName.Text = "Port";
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new System.Drawing.Point(10, 51);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(80, 12);
            this.lblBaudRate.TabIndex = 4;
            this.lblBaudRate.Text = "Baud Rate";
            // 
            // lblDataBits
            // 
            this.lblDataBits.AutoSize = true;
            this.lblDataBits.Location = new System.Drawing.Point(10, 78);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Size = new System.Drawing.Size(80, 12);
            this.lblDataBits.TabIndex = 5;
            this.lblDataBits.Text = "Data Bits";
            // 
            // lblParity
            // 
            this.lblParity.AutoSize = true;
            this.lblParity.Location = new System.Drawing.Point(10, 105);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(80, 12);
            this.lblParity.TabIndex = 6;
            this.lblParity.Text = "Parity";
            // 
            // lblStopBits
            // 
            this.lblStopBits.AutoSize = true;
            this.lblStopBits.Location = new System.Drawing.Point(10, 132);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Size = new System.Drawing.Size(80, 12);
            this.lblStopBits.TabIndex = 7;
            this.lblStopBits.Text = "Stop Bits";
            // 
            // cboPortName
            // 
            this.cboPortName.FormattingEnabled = true;
            this.cboPortName.Location = new System.Drawing.Point(100, 20);
            this.cboPortName.Name = "cboPortName";
            this.cboPortName.Size = new System.Drawing.Size(120, 21);
            this.cboPortName.TabIndex = 8;
            // 
            // cboBaudRate
            // 
            this.cboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaudRate.FormattingEnabled = true;
            this.cboBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400"});
            this.cboBaudRate.Location = new System.Drawing.Point(100, 47);
            this.cboBaudRate.Name = "cboBaudRate";
            this.cboBaudRate.Size = new System.Drawing.Size(120, 21);
            this.cboBaudRate.TabIndex = 9;
            this.cboBaudRate.SelectedIndex = 3;
            // 
            // cboDataBits
            // 
            this.cboDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataBits.FormattingEnabled = true;
            this.cboDataBits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cboDataBits.Location = new System.Drawing.Point(100, 74);
            this.cboDataBits.Name = "cboDataBits";
            this.cboDataBits.Size = new System.Drawing.Size(120, 21);
            this.cboDataBits.TabIndex = 10;
            this.cboDataBits.SelectedIndex = 1;
            // 
            // cboParity
            // 
            this.cboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParity.FormattingEnabled = true;
            this.cboParity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.cboParity.Location = new System.Drawing.Point(100, 101);
            this.cboParity.Name = "cboParity";
            this.cboParity.Size = new System.Drawing.Size(120, 21);
            this.cboParity.TabIndex = 11;
            this.cboParity.SelectedIndex = 0;
            // 
            // cboStopBits
            // 
            this.cboStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStopBits.FormattingEnabled = true;
            this.cboStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cboStopBits.Location = new System.Drawing.Point(100, 128);
            this.cboStopBits.Name = "cboStopBits";
            this.cboStopBits.Size = new System.Drawing.Size(120, 21);
            this.cboStopBits.TabIndex = 12;
            this.cboStopBits.SelectedIndex = 0;
            // 
            // rdoRTU
            // 
            this.rdoRTU.AutoSize = true;
            this.rdoRTU.Checked = true;
            this.rdoRTU.Location = new System.Drawing.Point(100, 156);
            this.rdoRTU.Name = "rdoRTU";
            this.rdoRTU.Size = new System.Drawing.Size(60, 16);
            this.rdoRTU.TabIndex = 13;
            this.rdoRTU.Text = "RTU";
            this.rdoRTU.UseVisualStyleBackColor = true;
            // 
            // rdoASCII
            // 
            this.rdoASCII.AutoSize = true;
            this.rdoASCII.Location = new System.Drawing.Point(160, 156);
            this.rdoASCII.Name = "rdoASCII";
            this.rdoASCII.Size = new System.Drawing.Size(60, 16);
            this.rdoASCII.TabIndex = 14;
            this.rdoASCII.Text = "ASCII";
            this.rdoASCII.UseVisualStyleBackColor = true;
            // 
            // grpCOM
            // 
            this.grpCOM.Controls.Add(this.lblPortName);
            this.grpCOM.Controls.Add(this.lblBaudRate);
            this.grpCOM.Controls.Add(this.lblDataBits);
            this.grpCOM.Controls.Add(this.lblParity);
            this.grpCOM.Controls.Add(this.lblStopBits);
            this.grpCOM.Controls.Add(this.cboPortName);
            this.grpCOM.Controls.Add(this.cboBaudRate);
            this.grpCOM.Controls.Add(this.cboDataBits);
            this.grpCOM.Controls.Add(this.cboParity);
            this.grpCOM.Controls.Add(this.cboStopBits);
            this.grpCOM.Controls.Add(this.rdoRTU);
            this.grpCOM.Controls.Add(this.rdoASCII);
            this.grpCOM.Enabled = false;
            this.grpCOM.Location = new System.Drawing.Point(12, 36);
            this.grpCOM.Name = "grpCOM";
            this.grpCOM.Size = new System.Drawing.Size(240, 182);
            this.grpCOM.TabIndex = 15;
            this.grpCOM.Text = "COM";
            this.grpCOM.TabStop = false;
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(10, 24);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(80, 12);
            this.lblIPAddress.TabIndex = 16;
            this.lblIPAddress.Text = "IP Address";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(100, 20);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(120, 21);
            this.txtIPAddress.TabIndex = 17;
            // 
            // grpTCP
            // 
            this.grpTCP.Controls.Add(this.lblIPAddress);
            this.grpTCP.Controls.Add(this.txtIPAddress);
            this.grpTCP.Location = new System.Drawing.Point(12, 224);
            this.grpTCP.Name = "grpTCP";
            this.grpTCP.Size = new System.Drawing.Size(240, 54);
            this.grpTCP.TabIndex = 18;
            this.grpTCP.Text = "TCP";
            this.grpTCP.TabStop = false;
            // 
            // lblStation
            // 
            this.lblStation.AutoSize = true;
            this.lblStation.Location = new System.Drawing.Point(22, 292);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new System.Drawing.Size(80, 12);
            this.lblStation.TabIndex = 19;
            this.lblStation.Text = "Station";
            // 
            // nudStation
            // 
            this.nudStation.Location = new System.Drawing.Point(112, 288);
            this.nudStation.Name = "nudStation";
            this.nudStation.Size = new System.Drawing.Size(120, 21);
            this.nudStation.TabIndex = 20;
            this.nudStation.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nudStation.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(177, 320);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 21;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // ConnectSettingForm
            // 
            this.AcceptButton = this.btnConnect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 355);
            this.Controls.Add(this.rdoCOM);
            this.Controls.Add(this.rdoTCP);
            this.Controls.Add(this.grpCOM);
            this.Controls.Add(this.grpTCP);
            this.Controls.Add(this.lblStation);
            this.Controls.Add(this.nudStation);
            this.Controls.Add(this.btnConnect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connection Setting";
            this.VisibleChanged += new System.EventHandler(this.ConnectSettingForm_VisibleChanged);
            this.grpCOM.ResumeLayout(false);
            this.grpCOM.PerformLayout();
            this.grpTCP.ResumeLayout(false);
            this.grpTCP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rdoCOM;
        private System.Windows.Forms.RadioButton rdoTCP;
        private System.Windows.Forms.Label lblPortName;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Label lblDataBits;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.Label lblStopBits;
        private System.Windows.Forms.ComboBox cboPortName;
        private System.Windows.Forms.ComboBox cboBaudRate;
        private System.Windows.Forms.ComboBox cboDataBits;
        private System.Windows.Forms.ComboBox cboParity;
        private System.Windows.Forms.ComboBox cboStopBits;
        private System.Windows.Forms.RadioButton rdoRTU;
        private System.Windows.Forms.RadioButton rdoASCII;
        private System.Windows.Forms.GroupBox grpCOM;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.GroupBox grpTCP;
        private System.Windows.Forms.Label lblStation;
        private System.Windows.Forms.NumericUpDown nudStation;
        private System.Windows.Forms.Button btnConnect;
    }
}
