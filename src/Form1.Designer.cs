namespace Device_Configurator
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.gbCom = new System.Windows.Forms.GroupBox();
            this.cbCOMNum = new System.Windows.Forms.ComboBox();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.lblComNum = new System.Windows.Forms.Label();
            this.btnDeviceManager = new System.Windows.Forms.Button();
            this.btnSaveParameters = new System.Windows.Forms.Button();
            this.gbDeviceSettings = new System.Windows.Forms.GroupBox();
            this.cbNumDevOut = new System.Windows.Forms.ComboBox();
            this.lblNumDevOut = new System.Windows.Forms.Label();
            this.txtDeviceType = new System.Windows.Forms.TextBox();
            this.lblDeviceType = new System.Windows.Forms.Label();
            this.gbParameters = new System.Windows.Forms.GroupBox();
            this.rbTypeOnOff = new System.Windows.Forms.RadioButton();
            this.rbBilanc = new System.Windows.Forms.RadioButton();
            this.lblInputType = new System.Windows.Forms.Label();
            this.btnWriteSettings = new System.Windows.Forms.Button();
            this.cbNumDev = new System.Windows.Forms.ComboBox();
            this.lblMAC = new System.Windows.Forms.Label();
            this.lblNumberDevice = new System.Windows.Forms.Label();
            this.btnReadNumDev = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.lblDataOraCollaudo = new System.Windows.Forms.Label();
            this.txtMAC = new Device_Configurator.HexTextBox();
            this.txtTimeout = new Device_Configurator.NumericTextBox();
            this.btnConvertMAC = new System.Windows.Forms.Button();
            this.gbCom.SuspendLayout();
            this.gbDeviceSettings.SuspendLayout();
            this.gbParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCom
            // 
            this.gbCom.Controls.Add(this.txtTimeout);
            this.gbCom.Controls.Add(this.cbCOMNum);
            this.gbCom.Controls.Add(this.lblTimeout);
            this.gbCom.Controls.Add(this.lblComNum);
            this.gbCom.Controls.Add(this.btnDeviceManager);
            this.gbCom.Controls.Add(this.btnSaveParameters);
            this.gbCom.Location = new System.Drawing.Point(12, 12);
            this.gbCom.Name = "gbCom";
            this.gbCom.Size = new System.Drawing.Size(381, 98);
            this.gbCom.TabIndex = 0;
            this.gbCom.TabStop = false;
            this.gbCom.Text = "Communication Parameters";
            // 
            // cbCOMNum
            // 
            this.cbCOMNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCOMNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCOMNum.FormattingEnabled = true;
            this.cbCOMNum.Location = new System.Drawing.Point(90, 17);
            this.cbCOMNum.Name = "cbCOMNum";
            this.cbCOMNum.Size = new System.Drawing.Size(121, 21);
            this.cbCOMNum.TabIndex = 3;
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(7, 56);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(73, 13);
            this.lblTimeout.TabIndex = 2;
            this.lblTimeout.Text = "Timeout (ms) :";
            // 
            // lblComNum
            // 
            this.lblComNum.AutoSize = true;
            this.lblComNum.Location = new System.Drawing.Point(7, 20);
            this.lblComNum.Name = "lblComNum";
            this.lblComNum.Size = new System.Drawing.Size(77, 13);
            this.lblComNum.TabIndex = 1;
            this.lblComNum.Text = "COM Number :";
            // 
            // btnDeviceManager
            // 
            this.btnDeviceManager.Location = new System.Drawing.Point(264, 15);
            this.btnDeviceManager.Name = "btnDeviceManager";
            this.btnDeviceManager.Size = new System.Drawing.Size(111, 23);
            this.btnDeviceManager.TabIndex = 0;
            this.btnDeviceManager.Text = "Windows Devices";
            this.btnDeviceManager.UseVisualStyleBackColor = true;
            this.btnDeviceManager.Click += new System.EventHandler(this.btnDeviceManager_Click);
            // 
            // btnSaveParameters
            // 
            this.btnSaveParameters.Location = new System.Drawing.Point(264, 51);
            this.btnSaveParameters.Name = "btnSaveParameters";
            this.btnSaveParameters.Size = new System.Drawing.Size(111, 23);
            this.btnSaveParameters.TabIndex = 0;
            this.btnSaveParameters.Text = "Save";
            this.btnSaveParameters.UseVisualStyleBackColor = true;
            this.btnSaveParameters.Click += new System.EventHandler(this.btnSaveParameters_Click);
            // 
            // gbDeviceSettings
            // 
            this.gbDeviceSettings.Controls.Add(this.lblDataOraCollaudo);
            this.gbDeviceSettings.Controls.Add(this.cbNumDevOut);
            this.gbDeviceSettings.Controls.Add(this.lblNumDevOut);
            this.gbDeviceSettings.Controls.Add(this.txtDeviceType);
            this.gbDeviceSettings.Controls.Add(this.lblDeviceType);
            this.gbDeviceSettings.Controls.Add(this.gbParameters);
            this.gbDeviceSettings.Controls.Add(this.txtMAC);
            this.gbDeviceSettings.Controls.Add(this.btnWriteSettings);
            this.gbDeviceSettings.Controls.Add(this.cbNumDev);
            this.gbDeviceSettings.Controls.Add(this.lblMAC);
            this.gbDeviceSettings.Controls.Add(this.lblNumberDevice);
            this.gbDeviceSettings.Location = new System.Drawing.Point(12, 145);
            this.gbDeviceSettings.Name = "gbDeviceSettings";
            this.gbDeviceSettings.Size = new System.Drawing.Size(381, 281);
            this.gbDeviceSettings.TabIndex = 1;
            this.gbDeviceSettings.TabStop = false;
            this.gbDeviceSettings.Text = "Device Settings";
            // 
            // cbNumDevOut
            // 
            this.cbNumDevOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumDevOut.FormattingEnabled = true;
            this.cbNumDevOut.Location = new System.Drawing.Point(149, 55);
            this.cbNumDevOut.Name = "cbNumDevOut";
            this.cbNumDevOut.Size = new System.Drawing.Size(101, 21);
            this.cbNumDevOut.TabIndex = 11;
            // 
            // lblNumDevOut
            // 
            this.lblNumDevOut.AutoSize = true;
            this.lblNumDevOut.Location = new System.Drawing.Point(16, 58);
            this.lblNumDevOut.Name = "lblNumDevOut";
            this.lblNumDevOut.Size = new System.Drawing.Size(127, 13);
            this.lblNumDevOut.TabIndex = 10;
            this.lblNumDevOut.Text = "Number Device Out (IO) :";
            // 
            // txtDeviceType
            // 
            this.txtDeviceType.BackColor = System.Drawing.Color.Snow;
            this.txtDeviceType.Location = new System.Drawing.Point(129, 121);
            this.txtDeviceType.Name = "txtDeviceType";
            this.txtDeviceType.ReadOnly = true;
            this.txtDeviceType.Size = new System.Drawing.Size(219, 20);
            this.txtDeviceType.TabIndex = 9;
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.AutoSize = true;
            this.lblDeviceType.Location = new System.Drawing.Point(16, 124);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(74, 13);
            this.lblDeviceType.TabIndex = 8;
            this.lblDeviceType.Text = "Device Type :";
            // 
            // gbParameters
            // 
            this.gbParameters.Controls.Add(this.rbTypeOnOff);
            this.gbParameters.Controls.Add(this.rbBilanc);
            this.gbParameters.Controls.Add(this.lblInputType);
            this.gbParameters.Location = new System.Drawing.Point(19, 164);
            this.gbParameters.Name = "gbParameters";
            this.gbParameters.Size = new System.Drawing.Size(211, 100);
            this.gbParameters.TabIndex = 7;
            this.gbParameters.TabStop = false;
            this.gbParameters.Text = "Parameters";
            // 
            // rbTypeOnOff
            // 
            this.rbTypeOnOff.AutoSize = true;
            this.rbTypeOnOff.Location = new System.Drawing.Point(90, 33);
            this.rbTypeOnOff.Name = "rbTypeOnOff";
            this.rbTypeOnOff.Size = new System.Drawing.Size(58, 17);
            this.rbTypeOnOff.TabIndex = 6;
            this.rbTypeOnOff.TabStop = true;
            this.rbTypeOnOff.Text = "On/Off";
            this.rbTypeOnOff.UseVisualStyleBackColor = true;
            // 
            // rbBilanc
            // 
            this.rbBilanc.AutoSize = true;
            this.rbBilanc.Location = new System.Drawing.Point(90, 56);
            this.rbBilanc.Name = "rbBilanc";
            this.rbBilanc.Size = new System.Drawing.Size(70, 17);
            this.rbBilanc.TabIndex = 6;
            this.rbBilanc.TabStop = true;
            this.rbBilanc.Text = "Balanced";
            this.rbBilanc.UseVisualStyleBackColor = true;
            // 
            // lblInputType
            // 
            this.lblInputType.AutoSize = true;
            this.lblInputType.Location = new System.Drawing.Point(13, 46);
            this.lblInputType.Name = "lblInputType";
            this.lblInputType.Size = new System.Drawing.Size(64, 13);
            this.lblInputType.TabIndex = 5;
            this.lblInputType.Text = "Input Type :";
            // 
            // btnWriteSettings
            // 
            this.btnWriteSettings.Location = new System.Drawing.Point(272, 252);
            this.btnWriteSettings.Name = "btnWriteSettings";
            this.btnWriteSettings.Size = new System.Drawing.Size(103, 23);
            this.btnWriteSettings.TabIndex = 2;
            this.btnWriteSettings.Text = "Write Settings";
            this.btnWriteSettings.UseVisualStyleBackColor = true;
            this.btnWriteSettings.Click += new System.EventHandler(this.btnWriteSettings_Click);
            // 
            // cbNumDev
            // 
            this.cbNumDev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumDev.FormattingEnabled = true;
            this.cbNumDev.Location = new System.Drawing.Point(149, 26);
            this.cbNumDev.Name = "cbNumDev";
            this.cbNumDev.Size = new System.Drawing.Size(101, 21);
            this.cbNumDev.TabIndex = 1;
            // 
            // lblMAC
            // 
            this.lblMAC.AutoSize = true;
            this.lblMAC.Location = new System.Drawing.Point(16, 91);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.Size = new System.Drawing.Size(36, 13);
            this.lblMAC.TabIndex = 0;
            this.lblMAC.Text = "MAC :";
            // 
            // lblNumberDevice
            // 
            this.lblNumberDevice.AutoSize = true;
            this.lblNumberDevice.Location = new System.Drawing.Point(16, 29);
            this.lblNumberDevice.Name = "lblNumberDevice";
            this.lblNumberDevice.Size = new System.Drawing.Size(87, 13);
            this.lblNumberDevice.TabIndex = 0;
            this.lblNumberDevice.Text = "Number Device :";
            // 
            // btnReadNumDev
            // 
            this.btnReadNumDev.Location = new System.Drawing.Point(284, 116);
            this.btnReadNumDev.Name = "btnReadNumDev";
            this.btnReadNumDev.Size = new System.Drawing.Size(103, 23);
            this.btnReadNumDev.TabIndex = 2;
            this.btnReadNumDev.Text = "Read Settings";
            this.btnReadNumDev.UseVisualStyleBackColor = true;
            this.btnReadNumDev.Click += new System.EventHandler(this.btnReadNumDev_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(318, 432);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(12, 432);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(63, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.Location = new System.Drawing.Point(81, 432);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(63, 23);
            this.btnInfo.TabIndex = 3;
            this.btnInfo.Text = "Info";
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // lblDataOraCollaudo
            // 
            this.lblDataOraCollaudo.Location = new System.Drawing.Point(272, 26);
            this.lblDataOraCollaudo.Name = "lblDataOraCollaudo";
            this.lblDataOraCollaudo.Size = new System.Drawing.Size(103, 50);
            this.lblDataOraCollaudo.TabIndex = 12;
            // 
            // txtMAC
            // 
            this.txtMAC.AllowSpace = false;
            this.txtMAC.Location = new System.Drawing.Point(129, 88);
            this.txtMAC.MaxLength = 4;
            this.txtMAC.Name = "txtMAC";
            this.txtMAC.Size = new System.Drawing.Size(219, 20);
            this.txtMAC.TabIndex = 4;
            // 
            // txtTimeout
            // 
            this.txtTimeout.AllowSpace = false;
            this.txtTimeout.Location = new System.Drawing.Point(90, 53);
            this.txtTimeout.MaxLength = 4;
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Size = new System.Drawing.Size(121, 20);
            this.txtTimeout.TabIndex = 4;
            // 
            // btnConvertMAC
            // 
            this.btnConvertMAC.Location = new System.Drawing.Point(13, 115);
            this.btnConvertMAC.Name = "btnConvertMAC";
            this.btnConvertMAC.Size = new System.Drawing.Size(95, 23);
            this.btnConvertMAC.TabIndex = 4;
            this.btnConvertMAC.Text = "MAC Converter";
            this.btnConvertMAC.UseVisualStyleBackColor = true;
            this.btnConvertMAC.Visible = false;
            this.btnConvertMAC.Click += new System.EventHandler(this.btnConvertMAC_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 467);
            this.Controls.Add(this.btnConvertMAC);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.gbDeviceSettings);
            this.Controls.Add(this.gbCom);
            this.Controls.Add(this.btnReadNumDev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device Configurator";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DoubleClick += new System.EventHandler(this.Form1_DoubleClick);
            this.gbCom.ResumeLayout(false);
            this.gbCom.PerformLayout();
            this.gbDeviceSettings.ResumeLayout(false);
            this.gbDeviceSettings.PerformLayout();
            this.gbParameters.ResumeLayout(false);
            this.gbParameters.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbCom;
        private NumericTextBox txtTimeout;
        private System.Windows.Forms.ComboBox cbCOMNum;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.Label lblComNum;
        private System.Windows.Forms.Button btnSaveParameters;
        private System.Windows.Forms.Button btnDeviceManager;
        private System.Windows.Forms.GroupBox gbDeviceSettings;
        private System.Windows.Forms.Button btnReadNumDev;
        private System.Windows.Forms.ComboBox cbNumDev;
        private System.Windows.Forms.Label lblNumberDevice;
        private HexTextBox txtMAC;
        private System.Windows.Forms.Button btnWriteSettings;
        private System.Windows.Forms.Label lblMAC;
        private System.Windows.Forms.TextBox txtDeviceType;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.GroupBox gbParameters;
        private System.Windows.Forms.RadioButton rbTypeOnOff;
        private System.Windows.Forms.RadioButton rbBilanc;
        private System.Windows.Forms.Label lblInputType;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ComboBox cbNumDevOut;
        private System.Windows.Forms.Label lblNumDevOut;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.Label lblDataOraCollaudo;
        private System.Windows.Forms.Button btnConvertMAC;

    }
}
