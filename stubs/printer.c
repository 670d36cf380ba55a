/*
 * Stand-in for the ESC/POS receipt printer (a device), so that the program's jobs can run on this
 * machine. It listens on 127.0.0.1 at the TCP port given on its command line (9100 if none) for
 * NET, and opens a pseudo-terminal, set raw, for COM, LPT and USB; it keeps the pty's slave open so
 * that it survives the program's closes and reopens, and prints both. One connection at a time.
 * What is printed goes to standard output. One-letter commands on standard input change its state:
 * c cover open/closed, p paper out/in, o offline/online.
 */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <arpa/inet.h>
#include <fcntl.h>
#include <netinet/in.h>
#include <poll.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <termios.h>
#include <unistd.h>

static int bCoverOpen, bPaperOut, bOffline, bAutoStatus = 1;

struct channel {
    int fd;
    unsigned char cBuf[256];
    size_t iLen;
};

static void PrintState(void)
{
    printf("[cover %s, paper %s, %s, automatic status %s]\n", bCoverOpen ? "open" : "closed",
           bPaperOut ? "out" : "in", bOffline ? "offline" : "online", bAutoStatus ? "on" : "off");
}

/* The reply to DLE EOT n, by the table above PrintCtrl_Function.ReadDeviceStatus. */
static unsigned char Status(int n)
{
    unsigned char c = 0x12;

    if (n == 1 && (bCoverOpen || bPaperOut || bOffline))
        c |= 0x08;
    if (n == 2)
        c |= (bCoverOpen ? 0x04 : 0) | (bPaperOut ? 0x20 : 0);
    if (n == 4 && bPaperOut)
        c |= 0x60;
    return c;
}

/* One automatic-status record in the layout that CheckJob reads: byte 2 bit 0x40 the cover, bit
   0x20 paper end. */
static void SendRecord(int fd)
{
    unsigned char cRecord[4] = {0, 0, (bCoverOpen ? 0x40 : 0) | (bPaperOut ? 0x20 : 0), 0};

    if (write(fd, cRecord, 4) != 4)
        perror("write");
}

/* Handles the command at the start of p; gives the bytes it used, 0 while it is incomplete. */
static size_t Command(int fd, const unsigned char *p, size_t iLen)
{
    static const unsigned char cEnable[] = {0x1b, 0x73, 0x42, 0x45, 0x92, 0x9a};
    unsigned char c;
    size_t iNeed;

    if (p[0] == 0x10 && iLen > 1 && p[1] == 0x04) {         /* DLE EOT n */
        if (iLen < 3)
            return 0;
        c = Status(p[2]);
        if (write(fd, &c, 1) != 1)
            perror("write");
        return 3;
    }
    if (p[0] == 0x10 && iLen > 1 && p[1] == 0x06)             /* DLE ACK 7 8 n */
        return iLen < 5 ? 0 : 5;
    if (p[0] == 0x1b && iLen > 1 && p[1] == 0x41)             /* ESC A */
        return 2;
    if (p[0] == 0x1b && iLen > 1 && p[1] == 0x73) {           /* EnableFunction's command */
        if (iLen < 10)
            return 0;
        if (memcmp(p, cEnable, sizeof cEnable) == 0) {
            bAutoStatus = p[6];
            PrintState();
        }
        return 10;
    }
    if (p[0] == 0x1d && iLen > 1 && p[1] == 0x61) {           /* GS a n */
        if (iLen < 3)
            return 0;
        if (bAutoStatus)
            SendRecord(fd);
        return 3;
    }
    if (p[0] == 0x1d && iLen > 1 && p[1] == 0x56) {           /* GS V m [n] */
        if (iLen < 3)
            return 0;
        iNeed = (p[2] == 65 || p[2] == 66) ? 4 : 3;
        if (iLen < iNeed)
            return 0;
        printf("-------------------- cut --------------------\n");
        if (bAutoStatus)                                      /* the job has ended */
            SendRecord(fd);
        return iNeed;
    }
    if ((p[0] == 0x10 || p[0] == 0x1b || p[0] == 0x1d) && iLen < 2)
        return 0;
    if (p[0] == '\n' || (p[0] >= 0x20 && p[0] < 0x7f))
        putchar(p[0]);
    return 1;
}

/* Reads what the channel has sent and handles its whole commands; 0 when it has closed. */
static int Receive(struct channel *ch)
{
    ssize_t k = read(ch->fd, ch->cBuf + ch->iLen, sizeof ch->cBuf - ch->iLen);
    size_t i = 0, iUsed;

    if (k <= 0)
        return 0;
    ch->iLen += k;
    while (i < ch->iLen && (iUsed = Command(ch->fd, ch->cBuf + i, ch->iLen - i)) > 0)
        i += iUsed;
    memmove(ch->cBuf, ch->cBuf + i, ch->iLen - i);
    ch->iLen -= i;
    fflush(stdout);
    return 1;
}

int main(int argc, char **argv)
{
    struct sockaddr_in addr = {0};
    struct channel pty = {-1}, net = {-1};
    struct pollfd p[3];
    struct termios tio;
    int iPort = argc > 1 ? atoi(argv[1]) : 9100, bStdin = 1, iOn = 1, listener, slave;
    char c;

    signal(SIGPIPE, SIG_IGN);
    listener = socket(AF_INET, SOCK_STREAM, 0);
    setsockopt(listener, SOL_SOCKET, SO_REUSEADDR, &iOn, sizeof iOn);
    addr.sin_family = AF_INET;
    addr.sin_port = htons((unsigned short)iPort);
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (bind(listener, (struct sockaddr *)&addr, sizeof addr) != 0 || listen(listener, 1) != 0) {
        perror("listen");
        return 1;
    }
    pty.fd = posix_openpt(O_RDWR | O_NOCTTY);
    if (pty.fd < 0 || grantpt(pty.fd) != 0 || unlockpt(pty.fd) != 0 ||
        (slave = open(ptsname(pty.fd), O_RDWR | O_NOCTTY)) < 0 || tcgetattr(slave, &tio) != 0) {
        perror("pty");
        return 1;
    }
    cfmakeraw(&tio);
    tcsetattr(slave, TCSANOW, &tio);
    printf("pty: %s\ntcp: 127.0.0.1:%d\n", ptsname(pty.fd), iPort);
    PrintState();
    fflush(stdout);

    for (;;) {
        p[0].fd = pty.fd;
        p[1].fd = net.fd >= 0 ? net.fd : listener;
        p[2].fd = bStdin ? 0 : -1;
        p[0].events = p[1].events = p[2].events = POLLIN;
        if (poll(p, 3, -1) < 0)
            continue;
        if (p[0].revents)
            Receive(&pty);
        if (p[1].revents && net.fd < 0) {
            net.fd = accept(listener, NULL, NULL);
            net.iLen = 0;
        } else if (p[1].revents && !Receive(&net)) {
            close(net.fd);
            net.fd = -1;
        }
        if (p[2].revents) {
            if (read(0, &c, 1) != 1)
                bStdin = 0;
            else if (c && strchr("cpo", c)) {
                if (c == 'c')
                    bCoverOpen = !bCoverOpen;
                else if (c == 'p')
                    bPaperOut = !bPaperOut;
                else
                    bOffline = !bOffline;
                PrintState();
                fflush(stdout);
            }
        }
    }
}
