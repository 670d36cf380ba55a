/*
 * Runs a Windows Forms front end that drives a receipt printer through a shared PrintCtrl_Function
 * object and logs every step to a read-only text box. The combo box picks one of four port types,
 * and that number becomes iDeviceNum, the device number passed to every Demo call. Begin sends
 * control to a per-port method that opens the port, waits for the printer to be ready, sends the
 * job, checks the job result and closes the port. Check, Enable and Disable each open the port,
 * make one call and close it again. The class also declares P/Invoke bindings to ByPortAPI.dll and
 * the numeric codes the handlers compare results against.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;

namespace PrintCtrlDemo_Receipt
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
        // Return Value of API function(ByPortAPI.dll)
        public static int BY_PORT_SUCCESS             = 0;
        /// <summary>
        /// Zero is success and negative values are failures of the port library; of these, the
        /// shown code compares only BY_NOT_INIFILE_ERROR, in the constructor.
        /// </summary>
        public static int BY_API_ERROR			      = -1;     /// Windows API function lack of error
        public static int BY_NOT_INIFILE_ERROR        = -2;     /// not read argument from ini file 
        public static int BY_LOAD_DLL_ERROR           = -3;     /// load dll failed
        public static int BY_LOAD_DLLFUNC_ERROR       = -4;     /// load dll function failed
        public static int BY_NOT_FUNC_ERROR           = -5;     /// don't hava the function
        public static int BY_DEVICE_BIND_ERROR        = -6;     /// device bind failed
        public static int BY_PARAMETER_ERROR          = -7;     /// Parameter Error
        public static int BY_TIMEOUT_ERROR            = -8;     /// Timeout Error
        public static int BY_NOT_LOAD_DLL             = -9;     /// dll not load

        /// <summary>
        /// A single port-settings object is created with the form and reused each time Port Setting
        /// is pressed, so its state lasts between dialog openings.
        /// </summary>
        PortSetting ps_info = new PortSetting();
        /// <summary>
        /// Public and static, so it can be read without a form reference; the combo box handler
        /// keeps it equal to the selected index plus one.
        /// </summary>
        public static int PortName = 0;
        /// <summary>
        /// Starts at 1, which matches COM_PORT, and is overwritten when the constructor selects the
        /// first combo item.
        /// </summary>
        int iDeviceNum = 1;

        // ErrorCode(PrintCtrl.dll)
        public static int OPERATION_OK               = 1;
        /// <summary>
        /// These are the result codes for OpenDevPort, PrintJob and EnableFunction; the handlers
        /// treat only 1 as success, so a timeout (-1) and an error (0) take the same failure path.
        /// </summary>
        public static int OPERATION_ERROR            = 0;
        public static int OPERATION_TIMEOUT			 = -1;

        // Device Status: 
        public const int STATUS_OK					= 1;	/// Ready for printing
        /// <summary>
        /// Declared const, unlike the codes above, so they can serve as case labels in the status
        /// switches; PrinterIsReady, CheckJob and CheckFunction results are matched against them.
        /// </summary>
        public const int STATUS_STOPPRINT			= 2; /// STOP
        public const int STATUS_CLEAR_STOPPRINT_END = 3;	/// RECOVER
        public const int STATUS_COVEROPEN			= 4;	/// COVER OPEN
        public const int STATUS_PAPEREND			= 5;	/// NO PAPER	
        public const int STATUS_CUTTER_ERROR		= 6;	/// CUTTER_ERROR
        public const int STATUS_PAPERNEAREND		= 7;	/// PAPER NEAR END
        public const int STATUS_PRINTING			= 8;	/// Printing 
        public const int STATUS_PRINT_DONE			= 9;	/// PRINT__DONE
        public const int STATUS_PRINT_UNDONE		= 10;	/// PRINT__NOT__DONE	
        public const int STATUS_OFFLINE				= 11;	/// OFFLINE 
        public const int STATUS_ABNORMAL			= 12;   /// Device abnormal
        public const int STATUS_DEVTIMEOUT          = 13;	/// DEVICE TIME OUT
        public const int STATUS_PRNCTRL				= 14;   /// Open Switch Print-Control
        public const int STATUS_NOPRNCTRL			= 15;   /// CLose Switch Print-Control
  
        // Definition of Port
        public const int COM_PORT		= 1;
        /// <summary>
        /// Port numbers are the one-based positions of the combo items: index 0 ("1 - COM") gives 1
        /// and index 3 ("4 - NET") gives 4; the same number is used as the device number.
        /// </summary>
        public const int LPT_PORT		= 2;
        public const int USB_API_PORT	= 3;
        public const int NET_PORT		= 4;

        /// <summary>
        /// One instance is shared by every handler, and each call is keyed by iDeviceNum, so the
        /// buttons always act on the port type currently selected.
        /// </summary>
        PrintCtrl.PrintCtrl_Function Demo = new PrintCtrl.PrintCtrl_Function();

        [DllImport("ByPortAPI.dll")]
        public static extern int ByOpenPort(int iDeviceNum, string filename);
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetPortTimeout(int m_iDeviceNum, int iWriteTime, int iReadTime);
        [DllImport("ByPortAPI.dll")]
        public static extern int ByWritePort(int iDeviceNum, char[] cDataBuf, int iDataLen, ref int dwWriteLen);
        [DllImport("ByPortAPI.dll")]
        public static extern int ByWritePort(int iDeviceNum, byte[] cDataBuf, int iDataLen, ref int dwWriteLen);
        /// <summary>
        /// Takes a raw pointer, so a caller must pin a managed buffer with fixed inside an unsafe
        /// block and give a length no larger than that buffer.
        /// </summary>
        [DllImport("ByPortAPI.dll")]
        public static extern unsafe int ByReadPort(int iDeviceNum, byte *cDataBuf, int iDataLen, ref int dwReadLen);
        [DllImport("ByPortAPI.dll")]
        public static extern unsafe int ByReadASBStatus(int iDeviceNum, byte *cDataBuf, int iDataLen, ref int dwReadLen);  
        [DllImport("ByPortAPI.dll")]
        public static extern int ByStartJob(int iDeviceNum);
        [DllImport("ByPortAPI.dll")]
        public static extern int ByEndJob(int iDeviceNum);
        [DllImport("ByPortAPI.dll")]
        public static extern int ByClosePort(int iDeviceNum);
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetIniFilePath(string cFilePath);
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetCOM(int iDeviceNum, string cCOMName, int iBaudrate, int iDataBits, int iStopBits, int iParity, int iFlowControl);
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetLPT(int iDeviceNum, string cLPTName);
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetAPIUSBID(int iDeviceNum, int iType, int iDeviceID);
        /// <summary>
        /// The native side writes into the StringBuilder, so a caller must give it enough capacity
        /// before the call.
        /// </summary>
        [DllImport("ByPortAPI.dll")]
        public static extern int ByGetClassUSBName(int iType, StringBuilder cDevNameList);
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetClaseUSBName(int iDeviceNum, int iType, string cDevName);
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetNet(int iDeviceNum, string cIPAddrBuf, int iPortID);
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetDriver(int iDeviceNum, string cDriverName);

		/// <summary>
		/// InitializeComponent must run first, because TipsInfo and the combo box selection below
		/// use controls it creates.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            //
            // Initialize The Application
	        if(ps_info.InitPortParameter() == BY_NOT_INIFILE_ERROR)
            {
                // Only the missing-ini result is reported; any other return from
                // InitPortParameter, success or failure, passes silently.
                TipsInfo("Set ini filepath failed !");
            }
            // Setting the index raises SelectedIndexChanged, which sets PortName and iDeviceNum to
            // 1, so a port type is chosen before any button can be pressed.
            comboBox_DevNum.SelectedIndex = 0;
		}

        // Output-information
        private void TipsInfo(string str)
        {
            // The log grows with each message until ClearList empties it; each entry ends with
            // CRLF so the multiline box shows one message per line.
            textBox_Descrption.Text = textBox_Descrption.Text + str + "\r\n";
            // Putting the caret at the end and scrolling to it keeps the newest message visible in
            // the vertically scrolling box.
            textBox_Descrption.SelectionStart = textBox_Descrption.Text.Length;
            textBox_Descrption.ScrollToCaret();      
        }

        /// <summary>
        /// Returns true only if all four stages succeed: open, printer ready, job sent, and job
        /// reported done. Each failure after a successful open closes the port before returning
        /// false.
        /// </summary>
        public bool COMPrinteControl()
        {
            int iPrinterStatus = -1;

            // If the open fails, the method returns before anything else, and the port is not
            // closed.
            if (Demo.OpenDevPort(iDeviceNum) != MainForm.OPERATION_OK)
            {
                TipsInfo("Open COM port failed!");
                return false;
            }
            else
            {
                TipsInfo("Open COM port successfully!");
            }

            // Waits up to the given limit (6000) for the printer; any result other than STATUS_OK
            // ends the job before data is sent.
            iPrinterStatus = Demo.PrinterIsReady(iDeviceNum, 6000);
            if (iPrinterStatus != MainForm.STATUS_OK)
            {
                switch (iPrinterStatus)
                {
                    case MainForm.STATUS_OFFLINE:
                        TipsInfo("Printer status: OFFLINE!");
                        break;
                    case MainForm.STATUS_ABNORMAL:
                        TipsInfo("Printer status: ABNORMAL!");
                        break;
                    case MainForm.STATUS_COVEROPEN:
                        TipsInfo("Printer status: COVEROPEN!");
                        break;
                    case MainForm.STATUS_PAPEREND:
                        TipsInfo("Printer status: PAPEREND!");
                        break;
                    case MainForm.STATUS_CUTTER_ERROR:
                        TipsInfo("Printer status: CUTTER_ERROR!");
                        break;
                    // Every other code lands here and is reported as a device timeout, so
                    // STATUS_PAPERNEAREND (7) or STATUS_DEVTIMEOUT (13) both print the same
                    // message.
                    default:
                        TipsInfo("Printer status: DEVICETIMEOUT!");
                        break;
                }
				// The port was opened above, so it is closed here before leaving.
				Demo.CloseDevPort(iDeviceNum);
                return false;
            }
            else
            {
                TipsInfo("The printer is ready!");
            }

            // Sending is tried only after a ready status, so a printer with its cover open gets no
            // data.
            if (Demo.PrintJob(iDeviceNum) != MainForm.OPERATION_OK)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Send data failed!");
                return false;
            }
            else
            {
                TipsInfo("Send data successfully!");
            }

            iPrinterStatus = 0;
            // Checks the sent job with a longer limit (8000) than the readiness check; only
            // STATUS_PRINT_DONE (9) counts as success.
            iPrinterStatus = Demo.CheckJob(iDeviceNum, 8000);

            if (iPrinterStatus == MainForm.STATUS_PRINT_DONE)
            {
                TipsInfo("Finish printing task successfully!");
            }
            else if (iPrinterStatus == MainForm.STATUS_DEVTIMEOUT)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Read printer status failed for a time out error!");
                return false;
            }
            else if (iPrinterStatus == MainForm.STATUS_ABNORMAL)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Printer status is abnormal!");
                return false;
            }
            else
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Finish printing task failed!");
                return false;
            }

            // Reached only when the job finished, so the port is closed once on the success path.
            Demo.CloseDevPort(iDeviceNum);
            TipsInfo("Close port!");
            return true;
        }

        /// <summary>
        /// Runs the same open, ready, print, check and close sequence as the COM variant, with the
        /// same timeout values and status handling; only the log text names LPT.
        /// </summary>
        public bool LPTPrinteControl()
        {
            int iPrinterStatus = -1;

            if (Demo.OpenDevPort(iDeviceNum) != MainForm.OPERATION_OK)
            {
                TipsInfo("Open LPT port failed!");
                return false;
            }
            else
            {
                TipsInfo("Open LPT port successfully!");
            }

            // A not-ready result is logged by the switch below, then the port is closed and false
            // returned without sending any data.
            iPrinterStatus = Demo.PrinterIsReady(iDeviceNum, 6000);
            if (iPrinterStatus != MainForm.STATUS_OK)
            {
                switch (iPrinterStatus)
                {
                    case MainForm.STATUS_OFFLINE:
                        TipsInfo("Printer status: OFFLINE!");
                        break;
                    case MainForm.STATUS_ABNORMAL:
                        TipsInfo("Printer status: ABNORMAL!");
                        break;
                    case MainForm.STATUS_COVEROPEN:
                        TipsInfo("Printer status: COVEROPEN!");
                        break;
                    case MainForm.STATUS_PAPEREND:
                        TipsInfo("Printer status: PAPEREND!");
                        break;
                    case MainForm.STATUS_CUTTER_ERROR:
                        TipsInfo("Printer status: CUTTER_ERROR!");
                        break;
                    default:
                        TipsInfo("Printer status: DEVICETIMEOUT!");
                        break;
                }
                Demo.CloseDevPort(iDeviceNum);
                return false;
            }
            else
            {
                TipsInfo("The printer is ready!");
            }

            if (Demo.PrintJob(iDeviceNum) != MainForm.OPERATION_OK)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Send data failed!");
                return false;
            }
            else
            {
                TipsInfo("Send data successfully!");
            }

            iPrinterStatus = 0;
            iPrinterStatus = Demo.CheckJob(iDeviceNum, 8000);

            // Of the CheckJob results, only STATUS_PRINT_DONE lets the method reach the final
            // close and return true.
            if (iPrinterStatus == MainForm.STATUS_PRINT_DONE)
            {
                TipsInfo("Finish printing task successfully!");
            }
            else if (iPrinterStatus == MainForm.STATUS_DEVTIMEOUT)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Read printer status failed for a time out error!");
                return false;
            }
            else if (iPrinterStatus == MainForm.STATUS_ABNORMAL)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Printer status is abnormal!");
                return false;
            }
            else
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Finish printing task failed!");
                return false;
            }

            Demo.CloseDevPort(iDeviceNum);
            TipsInfo("Close port!");
            return true;
        }

        /// <summary>
        /// Same sequence and status handling as the COM and LPT variants, logged as USB; no reset
        /// of the status variable comes before CheckJob, which has no effect because its result
        /// overwrites the value.
        /// </summary>
        public bool USBPrinteControl()
        {
            int iPrinterStatus = -1;

            if (Demo.OpenDevPort(iDeviceNum) != MainForm.OPERATION_OK)
            {
                TipsInfo("Open USB port failed!");
                return false;
            }
            else
            {
                TipsInfo("Open USB port successfully!");
            }

            // With a status of STATUS_OFFLINE (11) the switch logs "OFFLINE", the port is closed
            // and the method returns false.
            iPrinterStatus = Demo.PrinterIsReady(iDeviceNum, 6000);
            if (iPrinterStatus != MainForm.STATUS_OK)
            {
                switch (iPrinterStatus)
                {
                    case MainForm.STATUS_OFFLINE:
                        TipsInfo("Printer status: OFFLINE!");
                        break;
                    case MainForm.STATUS_ABNORMAL:
                        TipsInfo("Printer status: ABNORMAL!");
                        break;
                    case MainForm.STATUS_COVEROPEN:
                        TipsInfo("Printer status: COVEROPEN!");
                        break;
                    case MainForm.STATUS_PAPEREND:
                        TipsInfo("Printer status: PAPEREND!");
                        break;
                    case MainForm.STATUS_CUTTER_ERROR:
                        TipsInfo("Printer status: CUTTER_ERROR!");
                        break;
                    default:
                        TipsInfo("Printer status: DEVICETIMEOUT!");
                        break;
                }
                Demo.CloseDevPort(iDeviceNum);
                return false;
            }
            else
            {
                TipsInfo("The printer is ready!");
            }

            if (Demo.PrintJob(iDeviceNum) != MainForm.OPERATION_OK)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Send data failed!");
                return false;
            }
            else
            {
                TipsInfo("Send data successfully!");
            }

            iPrinterStatus = Demo.CheckJob(iDeviceNum, 8000);

            // For example, a CheckJob result of 12 takes the abnormal branch, closes the port and
            // returns false, and a result of 9 goes on to the final close.
            if (iPrinterStatus == MainForm.STATUS_PRINT_DONE)
            {
                TipsInfo("Finish printing task successfully!");
            }
            else if (iPrinterStatus == MainForm.STATUS_DEVTIMEOUT)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Read printer status failed for a time out error!");
                return false;
            }
            else if (iPrinterStatus == MainForm.STATUS_ABNORMAL)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Printer status is abnormal!");
                return false;
            }
            else
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Finish printing task failed!");
                return false;
            }

            Demo.CloseDevPort(iDeviceNum);
            TipsInfo("Close port!");
            return true;
        }

        /// <summary>
        /// Same sequence and status handling as the other port variants, logged as NET, keyed by
        /// device number 4 when the NET item is selected.
        /// </summary>
        public bool NETPrinteControl()
        {
            int iPrinterStatus = -1;

            if (Demo.OpenDevPort(iDeviceNum) != MainForm.OPERATION_OK)
            {
                TipsInfo("Open NET port failed!");
                return false;
            }
            else
            {
                TipsInfo("Open NET port successfully!");
            }

            iPrinterStatus = Demo.PrinterIsReady(iDeviceNum, 6000);
            if (iPrinterStatus != MainForm.STATUS_OK)
            {
                switch (iPrinterStatus)
                {
                    case MainForm.STATUS_OFFLINE:
                        TipsInfo("Printer status: OFFLINE!");
                        break;
                    case MainForm.STATUS_ABNORMAL:
                        TipsInfo("Printer status: ABNORMAL!");
                        break;
                    case MainForm.STATUS_COVEROPEN:
                        TipsInfo("Printer status: COVEROPEN!");
                        break;
                    case MainForm.STATUS_PAPEREND:
                        TipsInfo("Printer status: PAPEREND!");
                        break;
                    case MainForm.STATUS_CUTTER_ERROR:
                        TipsInfo("Printer status: CUTTER_ERROR!");
                        break;
                    default:
                        TipsInfo("Printer status: DEVICETIMEOUT!");
                        break;
                }
                Demo.CloseDevPort(iDeviceNum);
                return false;
            }
            else
            {
                TipsInfo("The printer is ready!");
            }


            // A PrintJob result other than OPERATION_OK closes the port and ends the job without
            // checking its status.
            if (Demo.PrintJob(iDeviceNum) != MainForm.OPERATION_OK)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Send data failed!");
                return false;
            }
            else
            {
                TipsInfo("Send data successfully!");
            }

            iPrinterStatus = Demo.CheckJob(iDeviceNum, 8000);

            if (iPrinterStatus == MainForm.STATUS_PRINT_DONE)
            {
                TipsInfo("Finish printing task successfully!");
            }
            else if (iPrinterStatus == MainForm.STATUS_DEVTIMEOUT)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Read printer status failed for a time out error!");
                return false;
            }
            else if (iPrinterStatus == MainForm.STATUS_ABNORMAL)
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Printer status is abnormal!");
                return false;
            }
            else
            {
                Demo.CloseDevPort(iDeviceNum);
                TipsInfo("Finish printing task failed!");
                return false;
            }

            Demo.CloseDevPort(iDeviceNum);
            TipsInfo("Close port!");
            return true;
        }

        /// <summary>
        /// Dispatches on iDeviceNum, so with "3 - USB" selected (index 2, value 3) USBPrinteControl
        /// runs. The handler runs on the UI thread, so the form waits until the whole sequence
        /// returns.
        /// </summary>
        private void btn_Begin_Click(object sender, System.EventArgs e)
        {
            //Printer control
            switch (iDeviceNum)
            {
                case MainForm.COM_PORT:
                    {
                        // On a false result the port is closed here as well, which also covers the
                        // open-failure path, where the helper returns without closing.
                        if (!COMPrinteControl())
                        {
                            Demo.CloseDevPort(iDeviceNum);
                        }
                        break;
                    }
                case MainForm.LPT_PORT:
                    {
                        if (!LPTPrinteControl())
                        {
                            Demo.CloseDevPort(iDeviceNum);
                        }
                        break;
                    }
                case MainForm.USB_API_PORT:
                    {
                        if (!USBPrinteControl())
                        {
                            Demo.CloseDevPort(iDeviceNum);
                        }
                        break;
                    }
                case MainForm.NET_PORT:
                    {
                        if (!NETPrinteControl())
                        {
                            Demo.CloseDevPort(iDeviceNum);
                        }
                        break;
                    }
                // Reached only if iDeviceNum is outside 1 to 4, which the combo handler does not
                // set; nothing is done.
                default:
                    break;
            }
        }

        private void btn_PortSet_Click(object sender, System.EventArgs e)
        {
            // Passes the zero-based combo index, not the one-based port number, then shows the
            // settings as a modal dialog.
            ps_info.ChoosePort(comboBox_DevNum.SelectedIndex);
            ps_info.ShowDialog();
        }

        private void btn_Exit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void comboBox_DevNum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Maps the zero-based index to a port number: index 0 gives 1 (COM), index 3 gives 4
            // (NET).
            MainForm.PortName = comboBox_DevNum.SelectedIndex + 1;
            switch (MainForm.PortName)
            {
                case MainForm.COM_PORT:
                    iDeviceNum = MainForm.COM_PORT;
                    break;
                case MainForm.LPT_PORT:
                    iDeviceNum = MainForm.LPT_PORT;
                    break;
                case MainForm.USB_API_PORT:
                    iDeviceNum = MainForm.USB_API_PORT;
                    break;
                case MainForm.NET_PORT:
                    iDeviceNum = MainForm.NET_PORT;
                    break;
                // Reached only if no item is selected (index -1 gives 0); the message is shown and
                // iDeviceNum keeps its previous value.
                default:
                    MessageBox.Show("ERROR!", "PrintCtrlDemo_C#");
                    break;
            }
        }

        private void Clear_Click(object sender, System.EventArgs e)
        {
            // Emptying the text also raises TextChanged, which repaints the box.
            textBox_Descrption.Text = "";
        }

        private void textBox_Descrption_TextChanged(object sender, System.EventArgs e)
        {
            // The print and control handlers run on the UI thread and make several calls in a row,
            // so an immediate repaint lets each logged message show while later calls are still
            // running.
            textBox_Descrption.Refresh();
        }

        /// <summary>
        /// Opens the port, asks whether print control is active and closes again. The port is
        /// closed after both results, but not if opening failed.
        /// </summary>
        private void button_Check_Click(object sender, System.EventArgs e)
        {
            if (Demo.OpenDevPort(iDeviceNum) != MainForm.OPERATION_OK)
            {
                TipsInfo("Open port failed!");
                return;
            }
            else
            {
                TipsInfo("Open port successfully!");
            }
        
            // Only STATUS_PRNCTRL (14) is reported as success; STATUS_NOPRNCTRL (15) or any other
            // value gives the failure message.
            if (Demo.CheckFunction(iDeviceNum) == MainForm.STATUS_PRNCTRL)
            {
                TipsInfo("Print-control function successfully!");
            }
            else
            {
                TipsInfo("Print-control function failed!");
            }
 
            Demo.CloseDevPort(iDeviceNum);
            TipsInfo("Close port!");
        }

        /// <summary>
        /// Uses the same open, one call and close pattern as Check, with the port closed whether or
        /// not the call succeeds.
        /// </summary>
        private void button_Enable_Click(object sender, System.EventArgs e)
        {
            if (Demo.OpenDevPort(iDeviceNum) != MainForm.OPERATION_OK)
            {
                TipsInfo("Open port failed!");
                return;
            }
            else
            {
                TipsInfo("Open port successfully!");
            }
 
            // The second argument is STATUS_OK for the Enable button and 0 for the Disable button.
            // Only OPERATION_OK counts as success.
            if (Demo.EnableFunction(iDeviceNum, MainForm.STATUS_OK) == MainForm.OPERATION_OK)
            {
                TipsInfo("Active Print-Control successfully!");
                // The recovery prompt appears only after a successful change; a failed call gets
                // just the failure message.
                TipsInfo("Please recover the printer!");
            }
            else
            {
                TipsInfo("Active Print-Control failed !");
            }
               
            Demo.CloseDevPort(iDeviceNum);
            TipsInfo("Close port!");
        }

        /// <summary>
        /// Mirrors the Enable handler, passing 0 as the second argument; success likewise asks the
        /// user to recover the printer.
        /// </summary>
        private void button_Disable_Click(object sender, System.EventArgs e)
        {
            if (Demo.OpenDevPort(iDeviceNum) != MainForm.OPERATION_OK)
            {
                TipsInfo("Open port failed!");
                return;
            }
            else
            {
                TipsInfo("Open port successfully!");
            }

            if (Demo.EnableFunction(iDeviceNum,0) == MainForm.OPERATION_OK)
            {
                TipsInfo("Cancel Print-Control successfully!");
                TipsInfo("Please recover the printer!");
            }
            else
            {
                TipsInfo("Cancel Print-Control failed !");
            }
         
            Demo.CloseDevPort(iDeviceNum);
            TipsInfo("Close port!");
        }
    }
}
