/*
 * Stand-in for the vendor port library ByPortAPI.dll, built as libByPortAPI.so so that mono finds
 * it for DllImport("ByPortAPI.dll"). A small working replacement: it exports only the functions
 * that the project calls and does real port I/O on this OS (a serial device or pty for COM, a
 * device path for LPT, a USB printer-class device for USB, TCP for NET), with the BY_* results
 * that PrintCtrl_Function declares.
 */
#include <arpa/inet.h>
#include <errno.h>
#include <fcntl.h>
#include <glob.h>
#include <netinet/in.h>
#include <poll.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <termios.h>
#include <unistd.h>

#define BY_PORT_SUCCESS 0
#define BY_API_ERROR -1
#define BY_NOT_INIFILE_ERROR -2
#define BY_DEVICE_BIND_ERROR -6
#define BY_PARAMETER_ERROR -7

#define DEVICE_COUNT 15                 /* device numbers 0 to 14 */
#define USB_LIST_SIZE 1024              /* the caller's buffer for ByGetClassUSBName */

enum { PORT_NONE, PORT_COM, PORT_LPT, PORT_USB, PORT_NET };

static struct {
    int iType;
    char cPath[256];                    /* COM, LPT and USB: the device path */
    struct sockaddr_in addr;            /* NET */
    speed_t speed;                      /* COM: termios settings kept from BySetCOM */
    tcflag_t cflag, iflag;
    int bOpen, fd;
    int iWriteTime, iReadTime;
} dev[DEVICE_COUNT];

static int Valid(int n)
{
    return n >= 0 && n < DEVICE_COUNT;
}

static int BindPath(int n, int iType, const char *cPath)
{
    if (!Valid(n) || cPath == NULL || strlen(cPath) >= sizeof dev[n].cPath)
        return BY_PARAMETER_ERROR;
    if (access(cPath, F_OK) != 0)
        return BY_DEVICE_BIND_ERROR;
    strcpy(dev[n].cPath, cPath);
    dev[n].iType = iType;
    return BY_PORT_SUCCESS;
}

int BySetIniFilePath(const char *cFilePath)
{
    struct stat st;
    return (cFilePath != NULL && stat(cFilePath, &st) == 0) ? BY_PORT_SUCCESS : BY_NOT_INIFILE_ERROR;
}

/* iStopBits 0 one, 1 one and a half, 2 two; iParity 0 none, 1 odd, 2 even, 3 mark, 4 space;
   iFlowControl 0 none, 1 RTS/CTS, 2 Xon/Xoff. */
int BySetCOM(int n, const char *cCOMName, int iBaudrate, int iDataBits, int iStopBits, int iParity, int iFlowControl)
{
    static const struct { int iBaud; speed_t speed; } baud[] = {
        {1200, B1200}, {2400, B2400}, {4800, B4800}, {9600, B9600},
        {19200, B19200}, {38400, B38400}, {57600, B57600}, {115200, B115200}};
    static const tcflag_t size[] = {CS5, CS6, CS7, CS8};
    static const tcflag_t parity[] = {0, PARENB | PARODD, PARENB, PARENB | PARODD | CMSPAR, PARENB | CMSPAR};
    size_t i;
    int iResult;

    for (i = 0; i < sizeof baud / sizeof baud[0] && baud[i].iBaud != iBaudrate; i++)
        ;
    if (!Valid(n) || i == sizeof baud / sizeof baud[0] || iDataBits < 5 || iDataBits > 8 ||
        iStopBits < 0 || iStopBits > 2 || iParity < 0 || iParity > 4 || iFlowControl < 0 || iFlowControl > 2)
        return BY_PARAMETER_ERROR;
    iResult = BindPath(n, PORT_COM, cCOMName);
    if (iResult != BY_PORT_SUCCESS)
        return iResult;
    dev[n].speed = baud[i].speed;
    dev[n].cflag = size[iDataBits - 5] | (iStopBits ? CSTOPB : 0) | parity[iParity] | (iFlowControl == 1 ? CRTSCTS : 0);
    dev[n].iflag = (iFlowControl == 2 ? IXON | IXOFF : 0) | (iParity ? INPCK : 0);
    return BY_PORT_SUCCESS;
}

int BySetLPT(int n, const char *cLPTName)
{
    return BindPath(n, PORT_LPT, cLPTName);
}

/* Lists /dev/usb/lp* as "name;id,name;id". */
int ByGetClassUSBName(int iType, char *cDevNameList)
{
    glob_t g;
    size_t i, iLen = 0;

    (void)iType;
    cDevNameList[0] = '\0';
    if (glob("/dev/usb/lp*", 0, NULL, &g) != 0)
        return BY_PORT_SUCCESS;
    for (i = 0; i < g.gl_pathc && iLen < USB_LIST_SIZE; i++)
        iLen += snprintf(cDevNameList + iLen, USB_LIST_SIZE - iLen, "%s%s;%zu", i ? "," : "",
                         g.gl_pathv[i] + strlen("/dev/usb/"), i);
    globfree(&g);
    return BY_PORT_SUCCESS;
}

/* Takes a name from ByGetClassUSBName's list, or a path. */
int BySetClaseUSBName(int n, int iType, const char *cDevName)
{
    char cPath[256];

    (void)iType;
    if (cDevName == NULL)
        return BY_PARAMETER_ERROR;
    snprintf(cPath, sizeof cPath, "%s%s", strchr(cDevName, '/') ? "" : "/dev/usb/", cDevName);
    return BindPath(n, PORT_USB, cPath);
}

int BySetNet(int n, const char *cIPAddrBuf, int iPortID)
{
    struct sockaddr_in addr = {0};

    if (!Valid(n) || cIPAddrBuf == NULL || iPortID < 1 || iPortID > 65535 ||
        inet_pton(AF_INET, cIPAddrBuf, &addr.sin_addr) != 1)
        return BY_PARAMETER_ERROR;
    addr.sin_family = AF_INET;
    addr.sin_port = htons((unsigned short)iPortID);
    dev[n].addr = addr;
    dev[n].iType = PORT_NET;
    return BY_PORT_SUCCESS;
}

int ByClosePort(int n)
{
    if (!Valid(n))
        return BY_PARAMETER_ERROR;
    if (dev[n].bOpen)
        close(dev[n].fd);
    dev[n].bOpen = 0;
    return BY_PORT_SUCCESS;
}

/* The bound device is opened; filename is not used. */
int ByOpenPort(int n, const char *filename)
{
    struct termios tio;
    int fd;

    (void)filename;
    if (!Valid(n))
        return BY_PARAMETER_ERROR;
    if (dev[n].iType == PORT_NONE)
        return BY_DEVICE_BIND_ERROR;
    ByClosePort(n);
    if (dev[n].iType == PORT_NET) {
        fd = socket(AF_INET, SOCK_STREAM, 0);
        if (fd >= 0 && connect(fd, (struct sockaddr *)&dev[n].addr, sizeof dev[n].addr) != 0) {
            close(fd);
            fd = -1;
        }
    } else {
        fd = open(dev[n].cPath, O_RDWR | O_NOCTTY);
        if (fd >= 0 && tcgetattr(fd, &tio) == 0) {
            cfmakeraw(&tio);
            if (dev[n].iType == PORT_COM) {
                tio.c_cflag = (tio.c_cflag & ~(CSIZE | CSTOPB | PARENB | PARODD | CMSPAR | CRTSCTS)) | dev[n].cflag;
                tio.c_iflag |= dev[n].iflag;
                cfsetispeed(&tio, dev[n].speed);
                cfsetospeed(&tio, dev[n].speed);
            }
            tcsetattr(fd, TCSANOW, &tio);
            tcflush(fd, TCIFLUSH);
        }
    }
    if (fd < 0)
        return BY_API_ERROR;
    dev[n].fd = fd;
    dev[n].bOpen = 1;
    return BY_PORT_SUCCESS;
}

int BySetPortTimeout(int n, int iWriteTime, int iReadTime)
{
    if (!Valid(n))
        return BY_PARAMETER_ERROR;
    dev[n].iWriteTime = iWriteTime;
    dev[n].iReadTime = iReadTime;
    return BY_PORT_SUCCESS;
}

/* Waits up to iTimeOut ms for the open device to be ready for events; 1 when it is. A signal
   (mono's garbage collector sends them) restarts the wait. */
static int WaitPort(int n, short events, int iTimeOut)
{
    struct pollfd p = {dev[n].fd, events, 0};
    int k;

    while ((k = poll(&p, 1, iTimeOut)) < 0 && errno == EINTR)
        ;
    return k > 0;
}

int ByWritePort(int n, const char *cDataBuf, int iDataLen, int *dwWriteLen)
{
    ssize_t k;
    int iDone = 0;

    if (!Valid(n) || cDataBuf == NULL || iDataLen < 0)
        return BY_PARAMETER_ERROR;
    if (!dev[n].bOpen)
        return BY_API_ERROR;
    while (iDone < iDataLen && WaitPort(n, POLLOUT, dev[n].iWriteTime)) {
        k = dev[n].iType == PORT_NET ? send(dev[n].fd, cDataBuf + iDone, iDataLen - iDone, MSG_NOSIGNAL)
                                     : write(dev[n].fd, cDataBuf + iDone, iDataLen - iDone);
        if (k < 0 && errno != EINTR && errno != EAGAIN)
            return BY_API_ERROR;
        if (k > 0)
            iDone += k;
    }
    *dwWriteLen = iDone;
    return BY_PORT_SUCCESS;
}

/* Reads what has arrived, up to iDataLen bytes, after waiting up to iTimeOut ms for it. */
static int ReadArrived(int n, char *cDataBuf, int iDataLen, int *dwReadLen, int iTimeOut)
{
    ssize_t k = 0;

    if (!Valid(n) || cDataBuf == NULL || iDataLen < 0)
        return BY_PARAMETER_ERROR;
    if (!dev[n].bOpen)
        return BY_API_ERROR;
    if (WaitPort(n, POLLIN, iTimeOut)) {
        k = read(dev[n].fd, cDataBuf, iDataLen);
        if (k < 0)
            return BY_API_ERROR;
    }
    *dwReadLen = (int)k;
    return BY_PORT_SUCCESS;
}

int ByReadPort(int n, char *cDataBuf, int iDataLen, int *dwReadLen)
{
    return ReadArrived(n, cDataBuf, iDataLen, dwReadLen, Valid(n) ? dev[n].iReadTime : 0);
}

int ByReadASBStatus(int n, char *cDataBuf, int iDataLen, int *dwReadLen)
{
    return ReadArrived(n, cDataBuf, iDataLen, dwReadLen, 0);
}
