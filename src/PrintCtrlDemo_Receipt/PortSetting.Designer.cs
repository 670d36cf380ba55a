namespace PrintCtrlDemo_Receipt
{
    partial class PortSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_COM;
        private System.Windows.Forms.Label label_COMName;
        private System.Windows.Forms.TextBox textBox_COMName;
        private System.Windows.Forms.Label label_Baudrate;
        private System.Windows.Forms.ComboBox comboBox_Baudrate;
        private System.Windows.Forms.Label label_DataBits;
        private System.Windows.Forms.NumericUpDown numericUpDown_DataBits;
        private System.Windows.Forms.Label label_StopBits;
        private System.Windows.Forms.ComboBox comboBox_StopBits;
        private System.Windows.Forms.Label label_Parity;
        private System.Windows.Forms.ComboBox comboBox_Parity;
        private System.Windows.Forms.Label label_FlowControl;
        private System.Windows.Forms.ComboBox comboBox_FlowControl;
        private System.Windows.Forms.GroupBox groupBox_LPT;
        private System.Windows.Forms.Label label_LPTName;
        private System.Windows.Forms.TextBox textBox_LPTName;
        private System.Windows.Forms.GroupBox groupBox_USB;
        private System.Windows.Forms.Label label_USBName;
        private System.Windows.Forms.ComboBox comboBox_USBName;
        private System.Windows.Forms.GroupBox groupBox_NET;
        private System.Windows.Forms.Label label_IPAddress;
        private System.Windows.Forms.TextBox textBox_IPAddress;
        private System.Windows.Forms.Label label_NetPort;
        private System.Windows.Forms.NumericUpDown numericUpDown_NetPort;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;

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
            this.groupBox_COM = new System.Windows.Forms.GroupBox();
            this.label_COMName = new System.Windows.Forms.Label();
            this.textBox_COMName = new System.Windows.Forms.TextBox();
            this.label_Baudrate = new System.Windows.Forms.Label();
            this.comboBox_Baudrate = new System.Windows.Forms.ComboBox();
            this.label_DataBits = new System.Windows.Forms.Label();
            this.numericUpDown_DataBits = new System.Windows.Forms.NumericUpDown();
            this.label_StopBits = new System.Windows.Forms.Label();
            this.comboBox_StopBits = new System.Windows.Forms.ComboBox();
            this.label_Parity = new System.Windows.Forms.Label();
            this.comboBox_Parity = new System.Windows.Forms.ComboBox();
            this.label_FlowControl = new System.Windows.Forms.Label();
            this.comboBox_FlowControl = new System.Windows.Forms.ComboBox();
            this.groupBox_LPT = new System.Windows.Forms.GroupBox();
            this.label_LPTName = new System.Windows.Forms.Label();
            this.textBox_LPTName = new System.Windows.Forms.TextBox();
            this.groupBox_USB = new System.Windows.Forms.GroupBox();
            this.label_USBName = new System.Windows.Forms.Label();
            this.comboBox_USBName = new System.Windows.Forms.ComboBox();
            this.groupBox_NET = new System.Windows.Forms.GroupBox();
            this.label_IPAddress = new System.Windows.Forms.Label();
            this.textBox_IPAddress = new System.Windows.Forms.TextBox();
            this.label_NetPort = new System.Windows.Forms.Label();
            this.numericUpDown_NetPort = new System.Windows.Forms.NumericUpDown();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_COM.SuspendLayout();
            this.groupBox_LPT.SuspendLayout();
            this.groupBox_USB.SuspendLayout();
            this.groupBox_NET.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataBits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NetPort)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_COM
            // 
            this.groupBox_COM.Controls.Add(this.comboBox_FlowControl);
            this.groupBox_COM.Controls.Add(this.label_FlowControl);
            this.groupBox_COM.Controls.Add(this.comboBox_Parity);
            this.groupBox_COM.Controls.Add(this.label_Parity);
            this.groupBox_COM.Controls.Add(this.comboBox_StopBits);
            this.groupBox_COM.Controls.Add(this.label_StopBits);
            this.groupBox_COM.Controls.Add(this.numericUpDown_DataBits);
            this.groupBox_COM.Controls.Add(this.label_DataBits);
            this.groupBox_COM.Controls.Add(this.comboBox_Baudrate);
            this.groupBox_COM.Controls.Add(this.label_Baudrate);
            this.groupBox_COM.Controls.Add(this.textBox_COMName);
            this.groupBox_COM.Controls.Add(this.label_COMName);
            this.groupBox_COM.Location = new System.Drawing.Point(12, 12);
            this.groupBox_COM.Name = "groupBox_COM";
            this.groupBox_COM.Size = new System.Drawing.Size(270, 184);
            this.groupBox_COM.TabIndex = 0;
            this.groupBox_COM.TabStop = false;
            this.groupBox_COM.Text = "COM";
            // 
            // label_COMName
            // 
            this.label_COMName.AutoSize = true;
            this.label_COMName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_COMName.Location = new System.Drawing.Point(10, 23);
            this.label_COMName.Name = "label_COMName";
            this.label_COMName.TabIndex = 1;
            this.label_COMName.Text = "Port Name:";
            // 
            // textBox_COMName
            // 
            this.textBox_COMName.Location = new System.Drawing.Point(100, 20);
            this.textBox_COMName.Name = "textBox_COMName";
            this.textBox_COMName.Size = new System.Drawing.Size(155, 20);
            this.textBox_COMName.TabIndex = 2;
            // 
            // label_Baudrate
            // 
            this.label_Baudrate.AutoSize = true;
            this.label_Baudrate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Baudrate.Location = new System.Drawing.Point(10, 49);
            this.label_Baudrate.Name = "label_Baudrate";
            this.label_Baudrate.TabIndex = 3;
            this.label_Baudrate.Text = "Baud Rate:";
            // 
            // comboBox_Baudrate
            // 
            this.comboBox_Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Baudrate.FormattingEnabled = true;
            this.comboBox_Baudrate.Items.AddRange(new object[] {
            1200,
            2400,
            4800,
            9600,
            19200,
            38400,
            57600,
            115200});
            this.comboBox_Baudrate.Location = new System.Drawing.Point(100, 46);
            this.comboBox_Baudrate.Name = "comboBox_Baudrate";
            this.comboBox_Baudrate.Size = new System.Drawing.Size(155, 20);
            this.comboBox_Baudrate.TabIndex = 4;
            // 
            // label_DataBits
            // 
            this.label_DataBits.AutoSize = true;
            this.label_DataBits.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DataBits.Location = new System.Drawing.Point(10, 75);
            this.label_DataBits.Name = "label_DataBits";
            this.label_DataBits.TabIndex = 5;
            this.label_DataBits.Text = "Data Bits:";
            // 
            // numericUpDown_DataBits
            // 
            this.numericUpDown_DataBits.Location = new System.Drawing.Point(100, 72);
            this.numericUpDown_DataBits.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_DataBits.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_DataBits.Name = "numericUpDown_DataBits";
            this.numericUpDown_DataBits.Size = new System.Drawing.Size(155, 20);
            this.numericUpDown_DataBits.TabIndex = 6;
            this.numericUpDown_DataBits.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_StopBits
            // 
            this.label_StopBits.AutoSize = true;
            this.label_StopBits.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_StopBits.Location = new System.Drawing.Point(10, 101);
            this.label_StopBits.Name = "label_StopBits";
            this.label_StopBits.TabIndex = 7;
            this.label_StopBits.Text = "Stop Bits:";
            // 
            // comboBox_StopBits
            // 
            this.comboBox_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StopBits.FormattingEnabled = true;
            this.comboBox_StopBits.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.comboBox_StopBits.Location = new System.Drawing.Point(100, 98);
            this.comboBox_StopBits.Name = "comboBox_StopBits";
            this.comboBox_StopBits.Size = new System.Drawing.Size(155, 20);
            this.comboBox_StopBits.TabIndex = 8;
            // 
            // label_Parity
            // 
            this.label_Parity.AutoSize = true;
            this.label_Parity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Parity.Location = new System.Drawing.Point(10, 127);
            this.label_Parity.Name = "label_Parity";
            this.label_Parity.TabIndex = 9;
            this.label_Parity.Text = "Parity:";
            // 
            // comboBox_Parity
            // 
            this.comboBox_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Parity.FormattingEnabled = true;
            this.comboBox_Parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.comboBox_Parity.Location = new System.Drawing.Point(100, 124);
            this.comboBox_Parity.Name = "comboBox_Parity";
            this.comboBox_Parity.Size = new System.Drawing.Size(155, 20);
            this.comboBox_Parity.TabIndex = 10;
            // 
            // label_FlowControl
            // 
            this.label_FlowControl.AutoSize = true;
            this.label_FlowControl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_FlowControl.Location = new System.Drawing.Point(10, 153);
            this.label_FlowControl.Name = "label_FlowControl";
            this.label_FlowControl.TabIndex = 11;
            this.label_FlowControl.Text = "Flow Control:";
            // 
            // comboBox_FlowControl
            // 
            this.comboBox_FlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FlowControl.FormattingEnabled = true;
            this.comboBox_FlowControl.Items.AddRange(new object[] {
            "None",
            "RTS/CTS",
            "Xon/Xoff"});
            this.comboBox_FlowControl.Location = new System.Drawing.Point(100, 150);
            this.comboBox_FlowControl.Name = "comboBox_FlowControl";
            this.comboBox_FlowControl.Size = new System.Drawing.Size(155, 20);
            this.comboBox_FlowControl.TabIndex = 12;
            // 
            // groupBox_LPT
            // 
            this.groupBox_LPT.Controls.Add(this.textBox_LPTName);
            this.groupBox_LPT.Controls.Add(this.label_LPTName);
            this.groupBox_LPT.Location = new System.Drawing.Point(12, 12);
            this.groupBox_LPT.Name = "groupBox_LPT";
            this.groupBox_LPT.Size = new System.Drawing.Size(270, 184);
            this.groupBox_LPT.TabIndex = 13;
            this.groupBox_LPT.TabStop = false;
            this.groupBox_LPT.Text = "LPT";
            // 
            // label_LPTName
            // 
            this.label_LPTName.AutoSize = true;
            this.label_LPTName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_LPTName.Location = new System.Drawing.Point(10, 23);
            this.label_LPTName.Name = "label_LPTName";
            this.label_LPTName.TabIndex = 14;
            this.label_LPTName.Text = "Port Name:";
            // 
            // textBox_LPTName
            // 
            this.textBox_LPTName.Location = new System.Drawing.Point(100, 20);
            this.textBox_LPTName.Name = "textBox_LPTName";
            this.textBox_LPTName.Size = new System.Drawing.Size(155, 20);
            this.textBox_LPTName.TabIndex = 15;
            // 
            // groupBox_USB
            // 
            this.groupBox_USB.Controls.Add(this.comboBox_USBName);
            this.groupBox_USB.Controls.Add(this.label_USBName);
            this.groupBox_USB.Location = new System.Drawing.Point(12, 12);
            this.groupBox_USB.Name = "groupBox_USB";
            this.groupBox_USB.Size = new System.Drawing.Size(270, 184);
            this.groupBox_USB.TabIndex = 16;
            this.groupBox_USB.TabStop = false;
            this.groupBox_USB.Text = "USB";
            // 
            // label_USBName
            // 
            this.label_USBName.AutoSize = true;
            this.label_USBName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_USBName.Location = new System.Drawing.Point(10, 23);
            this.label_USBName.Name = "label_USBName";
            this.label_USBName.TabIndex = 17;
            this.label_USBName.Text = "Device Name:";
            // 
            // comboBox_USBName
            // 
            this.comboBox_USBName.FormattingEnabled = true;
            this.comboBox_USBName.Location = new System.Drawing.Point(100, 20);
            this.comboBox_USBName.Name = "comboBox_USBName";
            this.comboBox_USBName.Size = new System.Drawing.Size(155, 20);
            this.comboBox_USBName.TabIndex = 18;
            // 
            // groupBox_NET
            // 
            this.groupBox_NET.Controls.Add(this.numericUpDown_NetPort);
            this.groupBox_NET.Controls.Add(this.label_NetPort);
            this.groupBox_NET.Controls.Add(this.textBox_IPAddress);
            this.groupBox_NET.Controls.Add(this.label_IPAddress);
            this.groupBox_NET.Location = new System.Drawing.Point(12, 12);
            this.groupBox_NET.Name = "groupBox_NET";
            this.groupBox_NET.Size = new System.Drawing.Size(270, 184);
            this.groupBox_NET.TabIndex = 19;
            this.groupBox_NET.TabStop = false;
            this.groupBox_NET.Text = "NET";
            // 
            // label_IPAddress
            // 
            this.label_IPAddress.AutoSize = true;
            this.label_IPAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_IPAddress.Location = new System.Drawing.Point(10, 23);
            this.label_IPAddress.Name = "label_IPAddress";
            this.label_IPAddress.TabIndex = 20;
            this.label_IPAddress.Text = "IP Address:";
            // 
            // textBox_IPAddress
            // 
            this.textBox_IPAddress.Location = new System.Drawing.Point(100, 20);
            this.textBox_IPAddress.Name = "textBox_IPAddress";
            this.textBox_IPAddress.Size = new System.Drawing.Size(155, 20);
            this.textBox_IPAddress.TabIndex = 21;
            // 
            // label_NetPort
            // 
            this.label_NetPort.AutoSize = true;
            this.label_NetPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_NetPort.Location = new System.Drawing.Point(10, 49);
            this.label_NetPort.Name = "label_NetPort";
            this.label_NetPort.TabIndex = 22;
            this.label_NetPort.Text = "Port:";
            // 
            // numericUpDown_NetPort
            // 
            this.numericUpDown_NetPort.Location = new System.Drawing.Point(100, 46);
            this.numericUpDown_NetPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_NetPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_NetPort.Name = "numericUpDown_NetPort";
            this.numericUpDown_NetPort.Size = new System.Drawing.Size(155, 20);
            this.numericUpDown_NetPort.TabIndex = 23;
            this.numericUpDown_NetPort.Value = new decimal(new int[] {
            9100,
            0,
            0,
            0});
            // 
            // button_OK
            // 
            this.button_OK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OK.Location = new System.Drawing.Point(44, 206);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(91, 26);
            this.button_OK.TabIndex = 24;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Cancel.Location = new System.Drawing.Point(159, 206);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(91, 26);
            this.button_Cancel.TabIndex = 25;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // PortSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(294, 244);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_NET);
            this.Controls.Add(this.groupBox_USB);
            this.Controls.Add(this.groupBox_LPT);
            this.Controls.Add(this.groupBox_COM);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Port Setting";
            this.groupBox_COM.ResumeLayout(false);
            this.groupBox_COM.PerformLayout();
            this.groupBox_LPT.ResumeLayout(false);
            this.groupBox_LPT.PerformLayout();
            this.groupBox_USB.ResumeLayout(false);
            this.groupBox_USB.PerformLayout();
            this.groupBox_NET.ResumeLayout(false);
            this.groupBox_NET.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataBits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NetPort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
