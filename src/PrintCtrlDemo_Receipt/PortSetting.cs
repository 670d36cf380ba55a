using System;
using System.Windows.Forms;
using System.Text;

namespace PrintCtrlDemo_Receipt
{
	/// <summary>
	/// Port-setting dialog: binds the device number of the port type chosen in MainForm through
	/// the port library's binding calls that MainForm imports.
	/// </summary>
	public partial class PortSetting : Form
	{
        /// <summary>
        /// The device number bound on OK: the combo index passed to ChoosePort plus one, the
        /// number MainForm passes as iDeviceNum.
        /// </summary>
        int iDeviceNum = MainForm.COM_PORT;

		public PortSetting()
		{
            InitializeComponent();
            // 9600 baud, one stop bit, no parity, no flow control
            comboBox_Baudrate.SelectedIndex = 3;
            comboBox_StopBits.SelectedIndex = 0;
            comboBox_Parity.SelectedIndex = 0;
            comboBox_FlowControl.SelectedIndex = 0;
		}

        /*******************************************************************
		 int InitPortParameter()
		 功能：设置端口库的INI文件路径（程序所在目录）
	*************************************************************************/
        public int InitPortParameter()
        {
            return MainForm.BySetIniFilePath(Application.StartupPath);
        }

        /*******************************************************************
		 void ChoosePort(int iPortIndex)
		 功能：选择要设置的端口类型，只显示该类型的设置
        参数：
            iPortIndex  MainForm端口列表的序号：0 COM, 1 LPT, 2 USB, 3 NET
	*************************************************************************/
        public void ChoosePort(int iPortIndex)
        {
            iDeviceNum = iPortIndex + 1;
            groupBox_COM.Visible = (iDeviceNum == MainForm.COM_PORT);
            groupBox_LPT.Visible = (iDeviceNum == MainForm.LPT_PORT);
            groupBox_USB.Visible = (iDeviceNum == MainForm.USB_API_PORT);
            groupBox_NET.Visible = (iDeviceNum == MainForm.NET_PORT);

            if (iDeviceNum == MainForm.USB_API_PORT)
            {
                // The list is "name;id,name;id"; the names are offered, and a typed name stays.
                StringBuilder cDevNameList = new StringBuilder(1024);
                string cDevName = comboBox_USBName.Text;
                comboBox_USBName.Items.Clear();
                if (MainForm.ByGetClassUSBName(1, cDevNameList) == MainForm.BY_PORT_SUCCESS)
                {
                    foreach (string cDevice in cDevNameList.ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        comboBox_USBName.Items.Add(cDevice.Split(';')[0]);
                    }
                }
                comboBox_USBName.Text = cDevName;
            }
        }

        private void button_OK_Click(object sender, System.EventArgs e)
        {
            int iResult;

            switch (iDeviceNum)
            {
                case MainForm.COM_PORT:
                    // The stop-bit, parity and flow-control lists are in the order of the library's
                    // values, so their indexes are passed as they are.
                    iResult = MainForm.BySetCOM(iDeviceNum, textBox_COMName.Text, (int)comboBox_Baudrate.SelectedItem,
                        (int)numericUpDown_DataBits.Value, comboBox_StopBits.SelectedIndex,
                        comboBox_Parity.SelectedIndex, comboBox_FlowControl.SelectedIndex);
                    break;
                case MainForm.LPT_PORT:
                    iResult = MainForm.BySetLPT(iDeviceNum, textBox_LPTName.Text);
                    break;
                case MainForm.USB_API_PORT:
                    iResult = MainForm.BySetClaseUSBName(iDeviceNum, 1, comboBox_USBName.Text);
                    break;
                default:
                    iResult = MainForm.BySetNet(iDeviceNum, textBox_IPAddress.Text, (int)numericUpDown_NetPort.Value);
                    break;
            }

            // A failed binding leaves the dialog open, so the setting can be corrected.
            if (iResult != MainForm.BY_PORT_SUCCESS)
            {
                MessageBox.Show("Set port failed ! Error code: " + iResult, "PrintCtrlDemo_C#");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
	}
}
