using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace PrintCtrl
{

    public partial class PrintCtrl_Function
    {
        #region 函数返回值标识
        /// <summary>
        /// Result codes of the native port library; 0 is success and negative values are errors.
        /// </summary>
        public static int BY_PORT_SUCCESS = 0;
        public static int BY_API_ERROR = -1;
        public static int BY_NOT_INIFILE_ERROR = -2;
        public static int BY_LOAD_DLL_ERROR = -3;
        public static int BY_LOAD_DLLFUNC_ERROR = -4;
        public static int BY_NOT_FUNC_ERROR = -5;
        public static int BY_DEVICE_BIND_ERROR = -6;
        public static int BY_PARAMETER_ERROR = -7;
        public static int BY_TIMEOUT_ERROR = -8;
        public static int BY_NOT_LOAD_DLL = -9;
        /// <summary>
        /// Results of this class's own methods. OPERATION_TIMEOUT has the same value as
        /// BY_API_ERROR, so the two cannot be told apart by value.
        /// </summary>
        public static int OPERATION_OK = 1;
        public static int OPERATION_ERROR = 0;
        public static int OPERATION_TIMEOUT = -1;
        #endregion

        #region 打印机状态标识
        /// <summary>
        /// Status codes returned by PrinterIsReady and CheckJob.
        /// </summary>
        public const int STATUS_OK = 1;
        public const int STATUS_STOPPRINT = 2;
        public const int STATUS_CLEAR_STOPPRINT_END = 3;
        public const int STATUS_COVEROPEN = 4;
        public const int STATUS_PAPEREND = 5;
        public const int STATUS_CUTTER_ERROR = 6;
        public const int STATUS_PAPERNEAREND = 7;
        public const int STATUS_PRINTING = 8;
        public const int STATUS_PRINT_DONE = 9;
        public const int STATUS_PRINT_UNDONE = 10;
        public const int STATUS_OFFLINE = 11;
        public const int STATUS_ABNORMAL = 12;
        public const int STATUS_DEVTIMEOUT = 13;
        public const int STATUS_PRNCTRL = 14;
        public const int STATUS_NOPRNCTRL = 15;
        #endregion

        #region 超时时间
        /// <summary>
        /// Port timeouts in milliseconds, passed to BySetPortTimeout before any read.
        /// </summary>
        public const int WRITETIMEOUT = 3000;
        public const int READTIMEOUT = 3000;
        #endregion

        #region  底层函数调用系统dll说明
        /*******************************************************************
		int APIENTRY BySetIniFilePath(char* cFilePath);

		描述：
			配置ini文件的路径，如果该函数未被调用，则默认路径为当前程序目录下;
		参数:
			cFilePath  配置文件的路径字符串

		返回值:
			正确性：							BY_PORT_SUCCESS
		
		INI配置说明，适用于该动态库
		[EPSWIN]
		EPSWINDLL=ByPortAPI.dll		

		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetIniFilePath(string cFilePath);
        /*******************************************************************
		int APIENTRY ByOpenPort(short iDeviceNum, char* filename);

		静态库函数定义:
			ByOpenPort

		描述：
			初始化端口设备，其他函数需要在该函数成功调用的前提下才能被调用；或者先调用其他函数绑定待操作的端口后再调用该函数初始化端口;
		参数:
			iDeviceNum  标识传入多个端口设备操作时的序号，iDeviceNum>=0&&iDeviceNum<=14
			filename 标识将要打开的设备操作系统资源名符
		返回值:
			正确性：							BY_PORT_SUCCESS
			参数iDeviceNum错误：			BY_PARAMETER_ERROR
			端口操作错误:					BY_API_ERROR
			绑定端口错误：					BY_NOT_LOAD_DLL
			相关函数未被载入：				BY_NOT_LOAD_DLLFUNC 
			INI文件中读相关内容错误: 		BY_NOT_INIFILE_ERROR 	
					
		使用例子:
				if(ByOpenPort(0, “USB”) != 0)
				{
						代码...;	//获取错误码释放资源BYGetClassError
						return 0;
				}
				代码...;				
				ByClosePort(0);	//释放资源
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int ByOpenPort(int iDeviceNum, String filename);

        /*******************************************************************
		int APIENTRY BySetPortTimeout(short m_iDeviceNum, int iWriteTime, int iReadTime ); 

		描述：
			设置IO设备的的端口写入的超时及读取的超时
		参数:
			iDeviceNum  标识需要设置超时间隔的端口号
			iReadTime  设置读取某些指定长度数据时的超时间隔，单位为毫秒
			iWriteTime 设置向端口写数据的超时间隔，单位为毫秒
		返回值:
			正确性：							BY_PORT_SUCCESS
			参数iDeviceNum错误：			BY_PARAMETER_ERROR
			端口操作错误:					BY_API_ERROR
			绑定端口错误：					BY_NOT_LOAD_DLL
			API未设置该函数实现功能：		BY_NOT_FUNC_ERROR 		
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetPortTimeout(int m_iDeviceNum, int iWriteTime, int iReadTime);

        /*******************************************************************
		int APIENTRY ByWritePort(short iDeviceNum,char* cDataBuf, int iDataLen, int *dwWriteLen);

		描述：
			向端口中写入iDataLen个字节，并返回实际所写的字节数		
		参数:
			iDeviceNum  标识端口设备的序号
			cDataBuf  将要写入的字符串，该字符串以cDataBuf的第0个字符开始写入 
			iDataLen 指定将要写入的字节数
			dwWriteLen int型指针，返回实际所写的字节数
		返回值:
			BY_PORT_SUCCESS
			BY_PARAMETER_ERROR
			BY_API_ERROR
			BY_NOT_LOAD_DLL
			BY_NOT_LOAD_DLLFUNC
			
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int ByWritePort(int iDeviceNum, string cDataBuf, int iDataLen, ref int dwWriteLen);

        /// <summary>
        /// Byte-array overload used for control commands, so that no string marshalling touches the
        /// command bytes.
        /// </summary>
        [DllImport("ByPortAPI.dll")]
        public static extern int ByWritePort(int iDeviceNum, byte[] cDataBuf, int iDataLen, ref int dwWriteLen);

        /*******************************************************************
			int APIENTRY ByReadPort(short iDeviceNum, char* cDataBuf,int iDataLen, int *dwReadLen);

			描述：
				从设备上读取数据，在超时时间内，尽量读取iDataLen个字符到cDataBuf所标识的缓冲区中，并返回实际从设备上所读的字符个数；
				在执行这个函数之前必须先通过BySetPortTimeout函数设置		
			参数:
				iDeviceNum  标识端口设备的序号
				cDataBuf  返回从端口设备上读取的字符串 
				iDataLen 指定将要从端口设备上读取的字节数
				dwReadLen int型指针，返回实际从端口设备上读取到的字节数
			返回值:
				BY_PORT_SUCCESS
				BY_PARAMETER_ERROR
				BY_API_ERROR
				BY_NOT_LOAD_DLL
				BY_NOT_LOAD_DLLFUNC
												
			************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static unsafe extern int ByReadPort(int iDeviceNum, byte* cDataBuf, int iDataLen, ref int dwReadLen);

        /*******************************************************************
			int APIENTRY ByReadASBStatus(short iDeviceNum, char* cDataBuf,int iDataLen, int *dwReadLen);

			描述：
				动态库API函数读取设备ASB 状态值(中断方式的ASB状态值)
			参数:
				iDeviceNum  标识端口设备的序号
				cDataBuf  返回从端口设备上读取的字符串 
				iDataLen 指定将要从端口设备上读取的字节数
				dwReadLen int型指针，返回实际从端口设备上读取到的字节数
			返回值:
				BY_PORT_SUCCESS
				BY_PARAMETER_ERROR
				BY_API_ERROR
				BY_NOT_LOAD_DLL
				BY_NOT_LOAD_DLLFUNC
				
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static unsafe extern int ByReadASBStatus(int iDeviceNum, byte* cDataBuf, int iDataLen, ref int dwReadLen);

        /*******************************************************************
			int APIENTRY ByStartJob(short iDeviceNum);

			描述：动态库API函数通知客户端用户，某个端口将会开始一个任务
				
						
			参数:
				iDeviceNum  标识端口设备的序号
			返回值:
				BY_PORT_SUCCESS
				BY_PARAMETER_ERROR
				BY_API_ERROR
				BY_NOT_LOAD_DLL
				BY_NOT_LOAD_DLLFUNC			
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int ByStartJob(int iDeviceNum);

        /*******************************************************************
			int APIENTRY ByEndJob(short iDeviceNum);

			描述：动态库API函数通知客户端用户，某个端口将会结束一个任务
				
						
			参数:
				iDeviceNum  标识端口设备的序号
			返回值:
				BY_PORT_SUCCESS
				BY_PARAMETER_ERROR
				BY_API_ERROR
				BY_NOT_LOAD_DLL
				BY_NOT_LOAD_DLLFUNC			
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int ByEndJob(int iDeviceNum);

        /*******************************************************************
			int APIENTRY ByClosePort(short iDeviceNum);

			描述：
				释放已被占用的资源		
			参数:
				iDeviceNum  标识端口设备的序号
			返回值:
				BY_PORT_SUCCESS
				BY_PARAMETER_ERROR
				BY_API_ERROR
				BY_NOT_LOAD_DLL
				BY_NOT_LOAD_DLLFUNC
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int ByClosePort(int iDeviceNum);

        /********************面向集中类端口API函数 ******************************/
        /*******************************************************************
			int APIENTRY BySetCOM(short iDeviceNum,char* cCOMName,int iBaudrate,int iDataBits,int iStopBits,int iParity,int iFlowControl);

			描述：
				设置COM端口参数 
			参数:
				iDeviceNum  标识端口设备的序号
				cCOMName  端口名称,如打开USB，输入字符串USB::1就可以了 
				iBaudrate 读写端口波特率，如打开COM1 9600波特率，输入参数CBR_9600
				iDataBits int读写端口的数据位数，比如打开COM1数据0-7位数，输入参数8
				iStopBits int型读写端口的停止位，如果要用8个数据规定1个数据位，输入参数为0
				iParity int读写端口校验位，如果要用Mark校验，输入参数为CBR_8BIT
				iFlowControl int型读写端口数，如果用Xon/Xoff协议，参数输入CBR_2
			返回值:
				BY_PORT_SUCCESS
				BY_PARAMETER_ERROR
				BY_API_ERROR
				BY_DEVICE_BIND_ERROR
				BY_NOT_LOAD_DLL
				BY_NOT_LOAD_DLLFUNC
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetCOM(int iDeviceNum, string cCOMName, int iBaudrate, int iDataBits, int iStopBits, int iParity, int iFlowControl);

        /*******************************************************************
			int APIENTRY BySetLPT(short iDeviceNum, char* cLPTName);

			描述：
				设置LPT端口参数 
			参数:
				iDeviceNum  标识端口设备的序号
				cLPTName  端口名称,如打开LPT1，输入字符串LPT1就可以了 
			返回值:
				BY_PORT_SUCCESS
				BY_PARAMETER_ERROR
				BY_API_ERROR
				BY_DEVICE_BIND_ERROR
				BY_NOT_LOAD_DLL
				BY_NOT_LOAD_DLLFUNC
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetLPT(int iDeviceNum, string cLPTName);

        /*******************************************************************
			int APIENTRY BySetAPIUSBID(short iDeviceNum, short iPortID, short iDevID, char *cDriverPath);
			描述：
				把USB设备设置动态库API内部，用于后继的操作函数		
			参数:
				iDeviceNum  标识端口设备的序号
				iPortID USB设备端口，手工读取的方式，如 LPT1为1，LPT2为2，USB为0
				iDevID USB设备的ID，取值为，USB：1；LPT：1，2；COM：不定，类似USB的1.2.3.4.....方式
				cDriverPath driver完方路径，如果不为空且iPortID=USB，通过该路径直接读USB，用于bind dll.若iPortID!=USB,或者路径为空，则动态库的的socket并不能用于嵌入式系统
			返回值:
				BY_PORT_SUCCESS
				BY_PARAMETER_ERROR
				BY_API_ERROR
				BY_NOT_LOAD_DLL
				BY_NOT_LOAD_DLLFUNC
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetAPIUSBID(int iDeviceNum, int iPortID, int iDevID, string cDriverPath);

        /*******************************************************************
		int APIENTRY ByGetClassUSBName(char* cDevNameList);

		描述：
			动态库API函数获取设备列表名称及对应ID
		参数:
			cDevNameList  指针标识，传入一个已经分配大小的空间用于获取设备名及对应ID。返回字符串格式"deviceName;id,deviceName;id", 使用","相间隔
			eg:NameList[100]：该数组保存名称列表；devIdList[10]，该数组保存名称列表对应的ID，从ID[0]开始递增，数组不能为空
		返回值:
			BY_PORT_SUCCESS
			BY_PARAMETER_ERROR
			BY_API_ERROR
			BY_NOT_LOAD_DLL
			BY_NOT_LOAD_DLLFUNC
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int ByGetClassUSBName(int iType, StringBuilder cDevNameList);

        /*******************************************************************
			int APIENTRY BySetClaseUSBName(short iDeviceNum, short iType, char* cDevName);

			描述：
				为所操作的端口绑定USB设备
				
							
			参数:
				iDeviceNum  标识端口设备的序号
				iType 	标明INI配置文件中一些项的类型 1：设备名类型项 2：VID 3 ：PID
				cDevName 设备名称2：VID 
		3 ：PID
			返回值:
				BY_PORT_SUCCESS
				BY_PARAMETER_ERROR
				BY_API_ERROR
				BY_NOT_LOAD_DLL
				BY_NOT_LOAD_DLLFUNC		
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetClaseUSBName(int iDeviceNum, int iType, string cDevName);

        /*******************************************************************
			int APIENTRY BySetNet(short iDeviceNum, char* cIPAddrBuf, short iPortID);

			描述：
				为所操作的端口号绑定网络设备
				
							
			参数:
				iDeviceNum  标识端口设备的序号
				cIPAddrBuf 	IP地址型数据
				iPortID Socket的port端口
			返回值:
				BY_PORT_SUCCESS
				BY_PARAMETER_ERROR
				BY_API_ERROR
				BY_NOT_LOAD_DLL
				BY_NOT_LOAD_DLLFUNC		
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetNet(int iDeviceNum, string cIPAddrBuf, int iPortID);

        /*******************************************************************
			int APIENTRY BySetDriver(short iDeviceNum, char* cDriverName);

			描述：
				使用Windows API创建端口，为所操作的端口名绑定设备名称
							
			参数:
				iDeviceNum  标识端口设备的序号
				cDevName Windows操作系统中可以操作的资源名称，如COM1, LPT1
			返回值:
				BY_PORT_SUCCESS
				BY_PARAMETER_ERROR
				BY_API_ERROR
				BY_NOT_LOAD_DLL
				BY_NOT_LOAD_DLLFUNC		
		************************************************************************/
        [DllImport("ByPortAPI.dll")]
        public static extern int BySetDriver(int iDeviceNum, string cDriverName);
        #endregion

        #region 通用的底层方法

        /*******************************************************************
		 Int32 GetTickCount()
		 取得系统从启动到现在所经过的毫秒数
		************************************************************************/
        [DllImport("kernel32")]
        private static extern Int32 GetTickCount();

        #endregion

        #region 成员函数声明

        /// <summary>
        /// Read once when the object is created, so later changes to the working directory do not
        /// affect the path passed to ByOpenPort.
        /// </summary>
        private string cFilePath = Directory.GetCurrentDirectory();
        /*******************************************************************
		int STDMETHODCALLTYPE OpenDevPort(int iDevNum);
		功能：打开并初始化设备端口，设置端口超时时间
		*************************************************************************/
        public int OpenDevPort(int iDevNum)
        {
            // Four bytes are allocated but only the first three are sent.
            byte[] pBeforeInitStatus = new byte[4];		// 发送初始化命令前读回的设备状态
            // The buffer must stay at least as large as the read length below.
            byte[] TempBuffer = new byte[10]; 			// 读端口数据的临时存储空间
            int dwWriteLen = -1;							// 保存向打印机写入时实际成功写入的字节数
            int dwReadLen = -1;								// 保存从打印机读取状态时实际成功读取的字节数
            int iOpenPortCount = 0;						//尝试打开端口的次数

            // 打开指定端口
            iOpenPortCount = 0;
            // Up to three attempts to open and verify the port. Every failure after a successful
            // open closes the port again, so the next attempt starts from a closed port.
            while (iOpenPortCount < 3)
            {
                // The configured path is passed as the device resource name, so the port opened is
                // whatever the current working directory string names.
                if (ByOpenPort(iDevNum, cFilePath) != 0)
                {
                    // Waits 500 ms only when the open itself fails; later failures retry at once
                    // after closing.
                    System.Threading.Thread.Sleep(500);
                    iOpenPortCount++;
                    continue;
                }

                // 设置超时时间
                if (BySetPortTimeout(iDevNum, WRITETIMEOUT, READTIMEOUT) != 0)
                {
                    // The port is already open here, so it is closed before retrying; otherwise
                    // the next ByOpenPort would run on an open port.
                    CloseDevPort(iDevNum);
                    iOpenPortCount++;
                    continue;
                }

                // 发送"DLE EOT n1"命令,打印机会一直等到n1指定的任一事件发生时返回状态字节。
                // 有如下几个事件可以使打印机返回实时状态信息：
                // 1：打印机在线， 3：纸将尽，4 :打印完成
                pBeforeInitStatus[0] = 16;
                pBeforeInitStatus[1] = 4;
                pBeforeInitStatus[2] = 3;
                // 向设备写入数据
                if (ByWritePort(iDevNum, pBeforeInitStatus, 3, ref dwWriteLen) != 0)
                {
                    CloseDevPort(iDevNum);
                    iOpenPortCount++;
                    continue;
                }

                // A call that returns success can still write fewer bytes; a short write counts as
                // a failed attempt.
                if (dwWriteLen != 3)
                {
                    CloseDevPort(iDevNum);
                    iOpenPortCount++;
                    continue;
                }
                // Gives the printer 200 ms to answer before reading; the read timeout set above
                // still limits how long ByReadPort waits after that.
                System.Threading.Thread.Sleep(200);
                //从端口读取返回的状态字节
                unsafe
                {
                    // The managed buffer is pinned so the native read can write into it; the
                    // pointer is valid only inside this block.
                    fixed (byte* pTempBuffer = TempBuffer)
                    {
                        // The read length matches the size of TempBuffer; changing either value
                        // alone lets the native call write past the buffer.
                        if (ByReadPort(iDevNum, pTempBuffer, 10, ref dwReadLen) != 0)
                        {
                            CloseDevPort(iDevNum);
                            iOpenPortCount++;
                            continue;
                        }

                        // Any reply byte counts as ready; the content of the status byte is not
                        // checked.
                        if (dwReadLen <= 0)
                        {
                            CloseDevPort(iDevNum);
                            iOpenPortCount++;
                            continue;
                        }
                    }
                }
                // Success leaves the port open for the caller, who must later call CloseDevPort.
                break;
            }
            // The loop only exits with the counter at 3 after three failed attempts; a successful
            // pass leaves by break with the counter at 0, 1 or 2.
            if (iOpenPortCount == 3)
                return OPERATION_ERROR;
            else
                return OPERATION_OK;
        }

        /*******************************************************************
		int STDMETHODCALLTYPE PrinterIsReady(int &iTimeOut)
		功能：检查打印机是否就绪
		*************************************************************************/
        public int PrinterIsReady(int iDevNum, int iTimeOut)
        {
            int iStartTime = 0;				//超时计时开始
            int iEndTime = 0;					//超时结束计时	
            int iStatus = -1;					//设备状态
            int iRepeatTime = 0;				 //重试次数

            // Timeouts under one second are raised to 1000 ms, so 0 or negative values still poll
            // for a second.
            if (iTimeOut < 1000)
                iTimeOut = 1000;

            // GetTickCount wraps after about 49.7 days; start plus timeout can then overflow Int32
            // or be smaller than a later tick, which changes how long the loop runs.
            iStartTime = GetTickCount();
            // Example: a start tick of 5000 and a timeout of 1000 give an end tick of 6000.
            iEndTime = iStartTime + iTimeOut;

            // 循环检测打印机当前状态直到超时或进纸失败
            while (iStartTime < iEndTime)
            {
                //读设备状态
                iStatus = ReadDeviceStatus(iDevNum);

                // Each branch either returns, or restarts the timeout window by reloading
                // iStartTime, or leaves it unchanged. Only the unchanged cases move the loop
                // toward its end.
                switch (iStatus)
                {
                    // An offline reading is tolerated twice; the third one returns STATUS_OFFLINE.
                    case STATUS_OFFLINE:
                        iRepeatTime++;	
                        if (iRepeatTime > 2)
                        {
                            return iStatus;
                        }
                        break;
                    case STATUS_OK:
                    case STATUS_ABNORMAL:
                        return iStatus;
                    // A fixable condition such as an open cover restarts the window, so the loop
                    // keeps polling for as long as the fault lasts.
                    case STATUS_COVEROPEN:
                    case STATUS_PAPEREND:
                    case STATUS_CUTTER_ERROR:
                        iStartTime = GetTickCount();
                        break;
                    case STATUS_STOPPRINT:
                        // A failed clear command is reported as offline, because the port could
                        // not be written.
                        if (ClearStopPrint(iDevNum) == OPERATION_ERROR)
                        {
                            return STATUS_OFFLINE;
                        }
                        else
                        {
                            iStartTime = GetTickCount();
                            break;
                        }
                    case STATUS_CLEAR_STOPPRINT_END:
                        if (ClearStopPrintEnd(iDevNum) == OPERATION_ERROR)
                        {
                            return STATUS_OFFLINE;
                        }
                        else
                        {
                            iStartTime = GetTickCount();
                            break;
                        }
                    // After a status reset is sent, polling continues with a fresh window.
                    case STATUS_PRINT_UNDONE:
                        if (ResetDevStatus(iDevNum) == OPERATION_ERROR)
                        {
                            return STATUS_OFFLINE;
                        }
                        else
                        {
                            iStartTime = GetTickCount();
                            break;
                        }
                    // A printer that is busy printing is treated as ready.
                    case STATUS_PRINTING:
                        return STATUS_OK;
                    default:
                        return STATUS_ABNORMAL;
                }//end switch
            }// end while

            // Only a finished window returns the last status read; that value is -1 if no read
            // ever took place.
            if (iStartTime >= iEndTime)
            {
                return iStatus;//the status of printer
            }
            else
            {
                return STATUS_OK;
            }
        }

        /*******************************************************************
		int ReadDeviceStatus(int iDevNum)
		功能：发送"DLE EOT n"(n = 1, 2, 3)读取打印机实时状态，转换为STATUS_*状态值

		每个命令读回一个状态字节，按ESC/POS标准位含义，自上而下第一个成立的行给出结果：
		  写入或读取失败，或没有读到数据                   STATUS_OFFLINE
		  n=1 0x08 脱机，且 n=2 0x04 上盖打开              STATUS_COVEROPEN
		                    n=2 0x20 缺纸停止打印          STATUS_PAPEREND
		                    n=2 0x08 按键走纸中            STATUS_PRINTING
		                    n=2 0x40 发生错误，且 n=3 0x20 不可恢复错误  STATUS_ABNORMAL
		                                          n=3 0x08 切刀错误      STATUS_CUTTER_ERROR
		                                          n=3 0x40 自动恢复错误  STATUS_STOPPRINT
		                                          n=3 0x04 可恢复错误    STATUS_PRINT_UNDONE
		                                          其他                   STATUS_ABNORMAL
		  n=1 0x20 等待联机恢复                            STATUS_CLEAR_STOPPRINT_END
		  n=1 0x08 脱机 (n=2 无原因)                       STATUS_OFFLINE
		  其他                                             STATUS_OK
		*************************************************************************/
        private unsafe int ReadDeviceStatus(int iDevNum)
        {
            byte[] pStatusCommand = new byte[3];
            byte[] cStatus = new byte[4];					// cStatus[n] 保存"DLE EOT n"读回的状态字节
            int dwWriteLen = -1;
            int dwReadLen = -1;
            int n;

            for (n = 1; n <= 3; n++)
            {
                pStatusCommand[0] = 0x10;
                pStatusCommand[1] = 0x04;
                pStatusCommand[2] = (byte)n;
                if ((ByWritePort(iDevNum, pStatusCommand, 3, ref dwWriteLen) != 0) || (dwWriteLen != 3))
                {
                    return STATUS_OFFLINE;
                }

                fixed (byte* pStatus = &cStatus[n])
                {
                    if ((ByReadPort(iDevNum, pStatus, 1, ref dwReadLen) != 0) || (dwReadLen != 1))
                    {
                        return STATUS_OFFLINE;
                    }
                }
            }

            if ((cStatus[1] & 0x08) != 0)
            {
                if ((cStatus[2] & 0x04) != 0)
                    return STATUS_COVEROPEN;
                if ((cStatus[2] & 0x20) != 0)
                    return STATUS_PAPEREND;
                if ((cStatus[2] & 0x08) != 0)
                    return STATUS_PRINTING;
                if ((cStatus[2] & 0x40) != 0)
                {
                    if ((cStatus[3] & 0x20) != 0)
                        return STATUS_ABNORMAL;
                    if ((cStatus[3] & 0x08) != 0)
                        return STATUS_CUTTER_ERROR;
                    if ((cStatus[3] & 0x40) != 0)
                        return STATUS_STOPPRINT;
                    if ((cStatus[3] & 0x04) != 0)
                        return STATUS_PRINT_UNDONE;
                    return STATUS_ABNORMAL;
                }
            }

            if ((cStatus[1] & 0x20) != 0)
                return STATUS_CLEAR_STOPPRINT_END;
            if ((cStatus[1] & 0x08) != 0)
                return STATUS_OFFLINE;
            return STATUS_OK;
        }

        /*******************************************************************
		int STDMETHODCALLTYPE PrintJob()
		功能：打印任务
		*************************************************************************/
        public int PrintJob(int iDevNum)
        {
            // The trailing newline makes each repeat print on its own line.
            string cPrintBuffer = "Print control Demo Test \n";
            int dwWriteLen = -1;
            string cData;
            // The timestamp uses the current culture format, so its length and characters depend
            // on machine settings.
            cData = System.DateTime.Now.ToString();
            // The length is the number of UTF-16 characters. It matches the byte count only while
            // the text is single-byte in the marshalled code page, and the check against
            // dwWriteLen depends on that.
            int iDataLen = cPrintBuffer.Length;
            byte[] pPrintCtrl;

            if (ByWritePort(iDevNum, cPrintBuffer, iDataLen, ref dwWriteLen) != 0)
            {
                return OPERATION_ERROR;
            }

            if (dwWriteLen != iDataLen)
            {
                return OPERATION_ERROR;
            }
            int i;
            // The line is printed 11 times in all: once above and ten times here.
            for (i = 0; i < 10; i++)
            {
                if (ByWritePort(iDevNum, cPrintBuffer, iDataLen, ref dwWriteLen) != 0)
                {
                    return OPERATION_ERROR;
                }

                if (dwWriteLen != iDataLen)
                {
                    return OPERATION_ERROR;
                }
            }

            if (ByWritePort(iDevNum, cData, cData.Length, ref dwWriteLen) != 0)
            {
                return OPERATION_ERROR;
            }

            if (dwWriteLen != cData.Length)
            {
                return OPERATION_ERROR;
            }
            {
                pPrintCtrl = new byte[1];
                // Byte value 10 is sent as a single control byte to feed a line before the cut.
                pPrintCtrl[0] = 0x0a;

                if (ByWritePort(iDevNum, pPrintCtrl, 1, ref dwWriteLen) != 0)
                {
                    return OPERATION_ERROR;
                }

                if (dwWriteLen != 1)
                {
                    return OPERATION_ERROR;
                }


                // The cut is sent last so that all text is fed out before the paper is cut.
                if (CutPaper(iDevNum) != OPERATION_OK)
                {
                    return OPERATION_ERROR;
                }

                return OPERATION_OK;

            }
        }

        /*******************************************************************
        int STDMETHODCALLTYPE CheckJob(int iDevNum, int iTimeOut)
        功能：检查打印任务是否成功，支持中断方式的状态值

        参数：
            iTimeOut	传入超时值，如果打印任务没有完成，可以继续调用CheckJob
                                                            
        使用说明：
            iTimeOut = PrintStatus；
            if ((PrintStatus = CheckJob(iDevNum))  ==  STATUS_DEVTIMEOUT)	//说明设备超时
            {
                continue;
            }
            else if (PrintStatus == STATUS_NOPRNCTRL)				//该ASB命令没有状态值可以返回，ASB不可用
            {
                break;
            }

			if(PrintStatus == STATUS_PRINT_DONE)
			{
			   //Operation
			}
			else if()
			{
			
			}
			
            // 后继检测打印任务是否成功，根据不同的数据进行检查
            // 接收到打印完成数据时，判断打印机状态是否正常。
            // 如果打印机状态正常，则打印成功；否则判定打印失败 
        *************************************************************************/
        public unsafe int CheckJob(int iDevNum, int iTimeOut)
        {
            // As in PrinterIsReady, the timeout is at least 1000 ms.
            if (iTimeOut < 1000)
                iTimeOut = 1000;

            int iStatus;
            int iStartTime = 0;			//超时计时开始
            int iEndTime = 0;				//超时结束计时	
            // ASB data is read in 4-byte records into a 100-byte buffer, so at most 25 records are
            // read per pass.
            byte[] cGetASBData = new byte[100];		//保存读状态数据 
            int dwGetASBDataLen = 0;
            bool bBufFull = false;
            bool bCoverOpen = false;
            bool bPaperEnd = false;
            bool bPrintDone = false;
            bool bStopPrint = false;
            iStatus = STATUS_PRINT_DONE;
            int dwReadLen;
            int i = 0;
            iStartTime = GetTickCount();		//超时计时开始
            iEndTime = iStartTime + iTimeOut;
            while (iStartTime < iEndTime)
            {
                // The buffer is cleared on each pass so bytes from an earlier read are never taken
                // as new records.
                for (i = 0; i < 100; i++)
                {
                    cGetASBData[i] = 0;
                }


                fixed (byte* pcGetASBData = cGetASBData)
                {
                    // The native return code is stored in dwReadLen, while the byte count arrives
                    // in dwGetASBDataLen.
                    dwReadLen = ByReadASBStatus(iDevNum, pcGetASBData, 100, ref dwGetASBDataLen);
                }

                // A successful read whose length is not a multiple of 4 cannot be split into
                // records and is reported as abnormal. Example: 6 bytes gives 6 % 4 = 2.
                if ((dwReadLen == BY_PORT_SUCCESS) && (dwGetASBDataLen > 0) && ((dwGetASBDataLen % 4) != 0))
                {
                    return STATUS_ABNORMAL;
                }

                // Whole records only; with 8 bytes read, records 0 and 1 are checked.
                for (i = 0; i < (dwGetASBDataLen / 4); i++)
                {
                    if ((cGetASBData[i * 4] & 0x10) == 0x10)
                        bBufFull = true;
                    else
                        bBufFull = false;

                    // Byte 2 of each record carries the cover bit (0x40) and the paper-end bit
                    // (0x20); byte 3 bit 0x40 is the stop-print flag.
                    if ((cGetASBData[2 + i * 4] & 0x40) == 0)
                        bCoverOpen = false;
                    else
                        bCoverOpen = true;

                    if ((cGetASBData[3 + i * 4] & 0x40) == 0)
                        bStopPrint = false;
                    else
                        bStopPrint = true;

                    if ((cGetASBData[2 + i * 4] & 0x20) == 0)
                        bPaperEnd = false;
                    else
                        bPaperEnd = true;

                    // The checks run in order of priority: a full buffer first, then stop-print,
                    // then cover and paper state.
                    if (bBufFull)
                    {
                        return STATUS_ABNORMAL;
                    }


                    if (bStopPrint)
                    {
                        return STATUS_STOPPRINT;
                    }

                    // Any other record is the printer's report that the job has ended: with the
                    // paper out it is STATUS_PRINT_UNDONE, with the cover closed STATUS_PRINT_DONE,
                    // and with the cover open polling goes on until a later record.
                    bPrintDone = true;

                    if (bPrintDone)
                    {
                        if (bPaperEnd)
                        {
                            return STATUS_PRINT_UNDONE;
                        }
                        else
                        {
                            if (!bCoverOpen)
                            {
                                return STATUS_PRINT_DONE;
                            }

                        }//end if (bPaperEnd)
                    }//end if (bPrintDone)
                }//end for	

                // A 50 ms pause between polls, after which the clock is read again for the timeout
                // test.
                System.Threading.Thread.Sleep(50);
                iStartTime = GetTickCount();
            }//end while 

            // STATUS_DEVTIMEOUT tells the caller that the job may still be running and that
            // CheckJob can be called again.
            if (iStartTime >= iEndTime)
            {
                return STATUS_DEVTIMEOUT;
            }
            return iStatus;
        }

        /*******************************************************************
		int STDMETHODCALLTYPE CloseDevPort()
		功能：关闭端口
		*************************************************************************/
        public int CloseDevPort(int iDevNum)
        {
            // Any nonzero result from the library is reported as OPERATION_ERROR.
            if (ByClosePort(iDevNum) != 0)
            {
                return OPERATION_ERROR;
            }
            return OPERATION_OK;
        }

        /*******************************************************************
		 int STDMETHODCALLTYPE EnableFunction(int iDevNum)
		功能：自动发送状态
			参数 StatusFlag： 为STATUS_OK时开启该功能，否则关闭该功能
		*************************************************************************/
        public int EnableFunction(int iDevNum, int StatusFlag)
        {
            // An 11-byte buffer is allocated but only the first 10 bytes are sent; the last byte
            // is never written.
            byte[] pEnableFunction = new byte[11];
            int dwWriteLen;
            dwWriteLen = -1;
            // Only STATUS_OK switches the feature on; any other flag value switches it off.
            if (StatusFlag == STATUS_OK) //开启该功能
            {
                pEnableFunction[0] = 0x1b;
                pEnableFunction[1] = 0x73;
                pEnableFunction[2] = 0x42;
                pEnableFunction[3] = 0x45;
                pEnableFunction[4] = 0x92;
                pEnableFunction[5] = 0x9a;
                // This byte is the only one that differs between the on and off sequences: 1 means
                // on and 0 means off.
                pEnableFunction[6] = 0x01;
                pEnableFunction[7] = 0x00;
                pEnableFunction[8] = 0x5f;
                pEnableFunction[9] = 0x0a;
            }
            else				//关闭该功能
            {
                pEnableFunction[0] = 0x1b;
                pEnableFunction[1] = 0x73;
                pEnableFunction[2] = 0x42;
                pEnableFunction[3] = 0x45;
                pEnableFunction[4] = 0x92;
                pEnableFunction[5] = 0x9a;
                pEnableFunction[6] = 0x00;
                pEnableFunction[7] = 0x00;
                pEnableFunction[8] = 0x5f;
                pEnableFunction[9] = 0x0a;
            }

            // The command is ten bytes long, so fewer bytes written means the printer did not get
            // the whole sequence.
            if (ByWritePort(iDevNum, pEnableFunction, 10, ref dwWriteLen) != 0)
            {
                return OPERATION_ERROR;
            }

            if (dwWriteLen != 10)
            {
                return OPERATION_ERROR;
            }

            return OPERATION_OK;

        }

        /*******************************************************************
		 int STDMETHODCALLTYPE SendASBCommand(int iDevNum)
		 功能：请求主机发送主机ASB状态值
        参数：
            iDevNum  标识端口设备的序号

        返回值:
            OPERATION_OK
            OPERATION_ERROR
	*************************************************************************/
        private int SendASBCommand(int iDevNum)
        {
            // Five bytes are allocated but only three are sent.
            byte[] pASBCommand = new byte[5];
            int dwWriteLen;
            dwWriteLen = -1;
            pASBCommand[0] = 0x1d;
            pASBCommand[1] = 0x61;
            pASBCommand[2] = 0xff;

            if (ByWritePort(iDevNum, pASBCommand, 3, ref dwWriteLen) != 0)   // ASB命令
            {
                return OPERATION_ERROR;
            }

            if (dwWriteLen != 3)
            {
                return OPERATION_ERROR;
            }

            return OPERATION_OK;
        }

        /*******************************************************************
		 int STDMETHODCALLTYPE CheckFunction(int iDevNum)
		 功能：检查打印控制功能（自动状态返回ASB）是否可用
        参数：
            iDevNum  标识端口设备的序号

        返回值:
            STATUS_PRNCTRL       ASB命令读回完整的4字节状态值
            STATUS_NOPRNCTRL     发送失败，或该ASB命令没有状态值可以返回
	*************************************************************************/
        public unsafe int CheckFunction(int iDevNum)
        {
            byte[] cGetASBData = new byte[100];		//保存读状态数据
            int dwGetASBDataLen = 0;
            int dwReadLen;

            if (SendASBCommand(iDevNum) != OPERATION_OK)
            {
                return STATUS_NOPRNCTRL;
            }

            // As in OpenDevPort, the printer is given 200 ms to answer before reading.
            System.Threading.Thread.Sleep(200);
            fixed (byte* pcGetASBData = cGetASBData)
            {
                dwReadLen = ByReadASBStatus(iDevNum, pcGetASBData, 100, ref dwGetASBDataLen);
            }

            if ((dwReadLen == BY_PORT_SUCCESS) && (dwGetASBDataLen > 0) && ((dwGetASBDataLen % 4) == 0))
            {
                return STATUS_PRNCTRL;
            }
            return STATUS_NOPRNCTRL;
        }

        /*******************************************************************
		 int STDMETHODCALLTYPE ClearStopPrintEnd(int iDevNum)
		 功能：清除由于开盖或隔纸检测等原因引起的停止打印状态
	*************************************************************************/
        private int ClearStopPrintEnd(int iDevNum)
        {
            byte[] pClearStatus = new byte[6];
            int dwWriteLen;
            dwWriteLen = -1;
            pClearStatus[0] = 0x10;
            pClearStatus[1] = 0x06;
            pClearStatus[2] = 0x07;
            pClearStatus[3] = 0x08;
            pClearStatus[4] = 0x04;

            // This differs from ResetDevStatus only in the last byte (0x04 here).
            if (ByWritePort(iDevNum, pClearStatus, 5, ref dwWriteLen) != 0)   //DLE ACK n
            {
                return OPERATION_ERROR;
            }

            if (dwWriteLen != 5)
            {
                return OPERATION_ERROR;
            }

            return OPERATION_OK;
        }

        /*******************************************************************
		 int STDMETHOD ClearStopPrint()
		 功能：清除故障状态
	*************************************************************************/
        private int ClearStopPrint(int iDevNum)
        {
            byte[] pClearStatus = new byte[5];
            int dwWriteLen;
            dwWriteLen = -1;
            pClearStatus[0] = 0x1b;
            pClearStatus[1] = 0x41;

            // A two-byte command; the remaining bytes of the array are not sent.
            if (ByWritePort(iDevNum, pClearStatus, 2, ref dwWriteLen) != 0)
            {
                return OPERATION_ERROR;
            }

            if (dwWriteLen != 2)
            {
                return OPERATION_ERROR;
            }

            return OPERATION_OK;
        }
        /*******************************************************************
		 int STDMETHODCALLTYPE ResetDevStatus(int iDevNum)
		 功能：错误信息确认
	*************************************************************************/
        private int ResetDevStatus(int iDevNum)
        {


            byte[] pClearStatus = new byte[6];
            int dwWriteLen;
            dwWriteLen = -1;
            pClearStatus[0] = 0x10;
            pClearStatus[1] = 0x06;
            pClearStatus[2] = 0x07;
            pClearStatus[3] = 0x08;
            // This differs from ClearStopPrintEnd only in the last byte (0x08 here).
            pClearStatus[4] = 0x08;

            if (ByWritePort(iDevNum, pClearStatus, 5, ref dwWriteLen) != 0)   //DLE ACK n
            {
                return OPERATION_ERROR;
            }

            if (dwWriteLen != 5)
            {
                return OPERATION_ERROR;
            }

            return OPERATION_OK;
        }
        /*******************************************************************
		 int CutPaper(int iDevNum)
		 功能：切纸
	*************************************************************************/
        private int CutPaper(int iDevNum)
        {
            byte[] pCutCtrl = new byte[5];
            int dwWriteLen;
            dwWriteLen = -1;
            pCutCtrl[0] = 0x1d;
            pCutCtrl[1] = 0x56;
            pCutCtrl[2] = 0x42;
            pCutCtrl[3] = 0x00;
            // A four-byte cut command; the fifth array byte stays zero and is never sent.
            if (ByWritePort(iDevNum, pCutCtrl, 4, ref dwWriteLen) != 0)
            {
                return OPERATION_ERROR;
            }

            if (dwWriteLen != 4)
            {
                return OPERATION_ERROR;
            }

            return OPERATION_OK;
        }
        #endregion
    }
}
