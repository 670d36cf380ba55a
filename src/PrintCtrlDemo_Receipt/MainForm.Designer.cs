namespace PrintCtrlDemo_Receipt
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Button btn_PortSet;
        private System.Windows.Forms.Button btn_Begin;
        private System.Windows.Forms.TextBox textBox_Descrption;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBox_DevNum;
        private System.Windows.Forms.Button Clear;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_Disable;
        private System.Windows.Forms.Button button_Enable;
        private System.Windows.Forms.Button button_Check;
        private System.Windows.Forms.Label label6;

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
            this.btn_Exit = new System.Windows.Forms.Button();
            this.btn_PortSet = new System.Windows.Forms.Button();
            this.btn_Begin = new System.Windows.Forms.Button();
            this.textBox_Descrption = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox_DevNum = new System.Windows.Forms.ComboBox();
            this.Clear = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_Disable = new System.Windows.Forms.Button();
            this.button_Enable = new System.Windows.Forms.Button();
            this.button_Check = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Exit
            // 
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(280, 319);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(91, 26);
            this.btn_Exit.TabIndex = 9;
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // btn_PortSet
            // 
            this.btn_PortSet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_PortSet.Location = new System.Drawing.Point(268, 17);
            this.btn_PortSet.Name = "btn_PortSet";
            this.btn_PortSet.Size = new System.Drawing.Size(91, 26);
            this.btn_PortSet.TabIndex = 2;
            this.btn_PortSet.Text = "Port Setting";
            this.btn_PortSet.UseVisualStyleBackColor = true;
            this.btn_PortSet.Click += new System.EventHandler(this.btn_PortSet_Click);
            // 
            // btn_Begin
            // 
            this.btn_Begin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Begin.Location = new System.Drawing.Point(280, 224);
            this.btn_Begin.Name = "btn_Begin";
            this.btn_Begin.Size = new System.Drawing.Size(91, 26);
            this.btn_Begin.TabIndex = 8;
            this.btn_Begin.Text = "Begin";
            this.btn_Begin.UseVisualStyleBackColor = true;
            this.btn_Begin.Click += new System.EventHandler(this.btn_Begin_Click);
            // 
            // textBox_Descrption
            // 
            this.textBox_Descrption.Location = new System.Drawing.Point(12, 139);
            this.textBox_Descrption.Multiline = true;
            this.textBox_Descrption.Name = "textBox_Descrption";
            this.textBox_Descrption.ReadOnly = true;
            this.textBox_Descrption.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Descrption.Size = new System.Drawing.Size(252, 247);
            this.textBox_Descrption.TabIndex = 10;
            this.textBox_Descrption.TabStop = false;
            this.textBox_Descrption.TextChanged += new System.EventHandler(this.textBox_Descrption_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_DevNum);
            this.groupBox1.Controls.Add(this.btn_PortSet);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(369, 51);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Confirm Port Setting";
            // 
            // comboBox_DevNum
            // 
            this.comboBox_DevNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DevNum.FormattingEnabled = true;
            this.comboBox_DevNum.Items.AddRange(new object[] {
            "1 - COM",
            "2 - LPT",
            "3 - USB",
            "4 - NET"});
            this.comboBox_DevNum.Location = new System.Drawing.Point(6, 20);
            this.comboBox_DevNum.Name = "comboBox_DevNum";
            this.comboBox_DevNum.Size = new System.Drawing.Size(246, 20);
            this.comboBox_DevNum.TabIndex = 1;
            this.comboBox_DevNum.SelectedIndexChanged += new System.EventHandler(this.comboBox_DevNum_SelectedIndexChanged);
            // 
            // Clear
            // 
            this.Clear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Clear.Location = new System.Drawing.Point(280, 139);
            this.Clear.Name = "Clear";
            this.Clear.Size = new System.Drawing.Size(91, 26);
            this.Clear.TabIndex = 7;
            this.Clear.Text = "ClearList";
            this.Clear.UseVisualStyleBackColor = true;
            this.Clear.Click += new System.EventHandler(this.Clear_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_Disable);
            this.groupBox2.Controls.Add(this.button_Enable);
            this.groupBox2.Controls.Add(this.button_Check);
            this.groupBox2.Location = new System.Drawing.Point(12, 69);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(369, 48);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "PrintControl ( Select functions for print control )";
            // 
            // button_Disable
            // 
            this.button_Disable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Disable.Location = new System.Drawing.Point(269, 19);
            this.button_Disable.Name = "button_Disable";
            this.button_Disable.Size = new System.Drawing.Size(91, 26);
            this.button_Disable.TabIndex = 6;
            this.button_Disable.Text = "Disable";
            this.button_Disable.UseVisualStyleBackColor = true;
            this.button_Disable.Click += new System.EventHandler(this.button_Disable_Click);
            // 
            // button_Enable
            // 
            this.button_Enable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Enable.Location = new System.Drawing.Point(142, 19);
            this.button_Enable.Name = "button_Enable";
            this.button_Enable.Size = new System.Drawing.Size(91, 26);
            this.button_Enable.TabIndex = 5;
            this.button_Enable.Text = "Enable";
            this.button_Enable.UseVisualStyleBackColor = true;
            this.button_Enable.Click += new System.EventHandler(this.button_Enable_Click);
            // 
            // button_Check
            // 
            this.button_Check.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Check.Location = new System.Drawing.Point(13, 19);
            this.button_Check.Name = "button_Check";
            this.button_Check.Size = new System.Drawing.Size(91, 26);
            this.button_Check.TabIndex = 4;
            this.button_Check.Text = "Check";
            this.button_Check.UseVisualStyleBackColor = true;
            this.button_Check.Click += new System.EventHandler(this.button_Check_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(15, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "Output Infomation:";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 401);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.Clear);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox_Descrption);
            this.Controls.Add(this.btn_Begin);
            this.Controls.Add(this.btn_Exit);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(401, 435);
            this.MinimumSize = new System.Drawing.Size(401, 435);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PrintCtrlDemo_C#";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
