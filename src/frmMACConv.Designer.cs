namespace Device_Configurator
{
    partial class frmMACConv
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
            this.lblMAC = new System.Windows.Forms.Label();
            this.txtMAC = new Device_Configurator.HexTextBox();
            this.btnConvert = new System.Windows.Forms.Button();
            this.lblDeviceType = new System.Windows.Forms.Label();
            this.txtDeviceType = new System.Windows.Forms.TextBox();
            this.lblDataOraCollaudo = new System.Windows.Forms.Label();
            this.txtDataOraCollaudo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblMAC
            // 
            this.lblMAC.AutoSize = true;
            this.lblMAC.Location = new System.Drawing.Point(12, 15);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.Size = new System.Drawing.Size(36, 13);
            this.lblMAC.TabIndex = 0;
            this.lblMAC.Text = "MAC :";
            // 
            // txtMAC
            // 
            this.txtMAC.AllowSpace = false;
            this.txtMAC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMAC.Location = new System.Drawing.Point(110, 12);
            this.txtMAC.MaxLength = 12;
            this.txtMAC.Name = "txtMAC";
            this.txtMAC.Size = new System.Drawing.Size(140, 20);
            this.txtMAC.TabIndex = 1;
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(256, 10);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 23);
            this.btnConvert.TabIndex = 2;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.AutoSize = true;
            this.lblDeviceType.Location = new System.Drawing.Point(12, 50);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(74, 13);
            this.lblDeviceType.TabIndex = 3;
            this.lblDeviceType.Text = "Device Type :";
            // 
            // txtDeviceType
            // 
            this.txtDeviceType.BackColor = System.Drawing.Color.Snow;
            this.txtDeviceType.Location = new System.Drawing.Point(110, 47);
            this.txtDeviceType.Name = "txtDeviceType";
            this.txtDeviceType.ReadOnly = true;
            this.txtDeviceType.Size = new System.Drawing.Size(221, 20);
            this.txtDeviceType.TabIndex = 4;
            // 
            // lblDataOraCollaudo
            // 
            this.lblDataOraCollaudo.AutoSize = true;
            this.lblDataOraCollaudo.Location = new System.Drawing.Point(12, 82);
            this.lblDataOraCollaudo.Name = "lblDataOraCollaudo";
            this.lblDataOraCollaudo.Size = new System.Drawing.Size(92, 13);
            this.lblDataOraCollaudo.TabIndex = 5;
            this.lblDataOraCollaudo.Text = "Test Date/Time :";
            // 
            // txtDataOraCollaudo
            // 
            this.txtDataOraCollaudo.BackColor = System.Drawing.Color.Snow;
            this.txtDataOraCollaudo.Location = new System.Drawing.Point(110, 79);
            this.txtDataOraCollaudo.Name = "txtDataOraCollaudo";
            this.txtDataOraCollaudo.ReadOnly = true;
            this.txtDataOraCollaudo.Size = new System.Drawing.Size(221, 20);
            this.txtDataOraCollaudo.TabIndex = 6;
            // 
            // frmMACConv
            // 
            this.AcceptButton = this.btnConvert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 115);
            this.Controls.Add(this.txtDataOraCollaudo);
            this.Controls.Add(this.lblDataOraCollaudo);
            this.Controls.Add(this.txtDeviceType);
            this.Controls.Add(this.lblDeviceType);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.txtMAC);
            this.Controls.Add(this.lblMAC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMACConv";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MAC Converter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblMAC;
        private HexTextBox txtMAC;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.TextBox txtDeviceType;
        private System.Windows.Forms.Label lblDataOraCollaudo;
        private System.Windows.Forms.TextBox txtDataOraCollaudo;
    }
}
