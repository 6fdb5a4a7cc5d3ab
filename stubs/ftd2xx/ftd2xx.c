/*
 * Stand-in for the FTDI D2XX driver library (libftd2xx), for machines without the device.
 *
 * It has only the functions that src/CommIntf.cs calls. It reports one device, with the
 * description "AC-PRO-MP-II", while a TCP connection to 127.0.0.1:PORT succeeds, where the
 * trip-unit stand-in listens (PORT from the environment variable TRIPUNIT_PORT, default 57349);
 * otherwise it reports no device. Opening the device connects to that address (one handle at a
 * time, as with the driver), and reads and writes travel over the connection. Baud rate and
 * data characteristics are accepted and ignored.
 *
 * Build: gcc -shared -fPIC -O2 -o libftd2xx.so ftd2xx.c
 */
#include <errno.h>
#include <poll.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <sys/socket.h>

typedef uint32_t DWORD;
typedef uint32_t ULONG;
typedef uint32_t FT_STATUS;
typedef unsigned char UCHAR;
typedef void *FT_HANDLE;

#define FT_OK                   0
#define FT_INVALID_HANDLE       1
#define FT_DEVICE_NOT_FOUND     2
#define FT_DEVICE_NOT_OPENED    3
#define FT_IO_ERROR             4

#define FT_OPEN_BY_DESCRIPTION  2
#define FT_PURGE_RX             1
#define FT_FLAGS_OPENED         1

#define DESCRIPTION             "AC-PRO-MP-II"
#define SERIAL_NUMBER           "00000001"

struct device
{
    int fd;
    DWORD readTimeout;  /* ms; 0 waits until the whole count has arrived */
};

static DWORD numDevs;
static int numOpen;

static int connectTripUnit(void)
{
    const char *env = getenv("TRIPUNIT_PORT");
    struct sockaddr_in addr;
    int fd = socket(AF_INET, SOCK_STREAM, 0);

    if (fd < 0)
        return -1;
    memset(&addr, 0, sizeof(addr));
    addr.sin_family = AF_INET;
    addr.sin_port = htons((uint16_t)((env != NULL && *env != '\0') ? atoi(env) : 57349));
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (connect(fd, (struct sockaddr *)&addr, sizeof(addr)) != 0)
    {
        close(fd);
        return -1;
    }
    return fd;
}

static long long nowMs(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (long long)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

FT_STATUS FT_CreateDeviceInfoList(DWORD *lpdwNumDevs)
{
    /* An open device is listed without probing; otherwise a connection is made and closed at once. */
    int fd = (numOpen > 0) ? -1 : connectTripUnit();

    numDevs = (numOpen > 0 || fd >= 0) ? 1 : 0;
    if (fd >= 0)
        close(fd);
    *lpdwNumDevs = numDevs;
    return FT_OK;
}

FT_STATUS FT_GetDeviceInfoDetail(DWORD dwIndex, DWORD *lpdwFlags, DWORD *lpdwType, DWORD *lpdwID,
                                 DWORD *lpdwLocId, void *lpSerialNumber, void *lpDescription, FT_HANDLE *pftHandle)
{
    if (dwIndex >= numDevs)
        return FT_DEVICE_NOT_FOUND;
    *lpdwFlags = (numOpen > 0) ? FT_FLAGS_OPENED : 0;
    *lpdwType = 0;
    *lpdwID = 0;
    *lpdwLocId = 0;
    strcpy((char *)lpSerialNumber, SERIAL_NUMBER);
    strcpy((char *)lpDescription, DESCRIPTION);
    *pftHandle = NULL;
    return FT_OK;
}

FT_STATUS FT_OpenEx(void *pArg1, DWORD Flags, FT_HANDLE *pHandle)
{
    struct device *dev;
    int fd;

    if (Flags != FT_OPEN_BY_DESCRIPTION || pArg1 == NULL || strcmp((const char *)pArg1, DESCRIPTION) != 0)
        return FT_DEVICE_NOT_FOUND;
    /* As the driver does, one handle at a time has the device. */
    if (numOpen > 0)
        return FT_DEVICE_NOT_OPENED;
    if ((fd = connectTripUnit()) < 0)
        return FT_DEVICE_NOT_FOUND;
    dev = malloc(sizeof(*dev));
    dev->fd = fd;
    dev->readTimeout = 0;
    numOpen++;
    *pHandle = dev;
    return FT_OK;
}

FT_STATUS FT_SetBaudRate(FT_HANDLE ftHandle, ULONG BaudRate)
{
    (void)BaudRate;
    return (ftHandle == NULL) ? FT_INVALID_HANDLE : FT_OK;
}

FT_STATUS FT_SetDataCharacteristics(FT_HANDLE ftHandle, UCHAR WordLength, UCHAR StopBits, UCHAR Parity)
{
    (void)WordLength;
    (void)StopBits;
    (void)Parity;
    return (ftHandle == NULL) ? FT_INVALID_HANDLE : FT_OK;
}

FT_STATUS FT_SetTimeouts(FT_HANDLE ftHandle, ULONG ReadTimeout, ULONG WriteTimeout)
{
    (void)WriteTimeout;
    if (ftHandle == NULL)
        return FT_INVALID_HANDLE;
    ((struct device *)ftHandle)->readTimeout = ReadTimeout;
    return FT_OK;
}

FT_STATUS FT_Purge(FT_HANDLE ftHandle, ULONG Mask)
{
    char buf[512];
    struct device *dev = ftHandle;

    if (dev == NULL)
        return FT_INVALID_HANDLE;
    if (Mask & FT_PURGE_RX)
    {
        while (recv(dev->fd, buf, sizeof(buf), MSG_DONTWAIT) > 0)
            ;
    }
    return FT_OK;
}

FT_STATUS FT_Read(FT_HANDLE ftHandle, void *lpBuffer, DWORD dwBytesToRead, DWORD *lpBytesReturned)
{
    struct device *dev = ftHandle;
    long long deadline;
    DWORD got = 0;

    *lpBytesReturned = 0;
    if (dev == NULL)
        return FT_INVALID_HANDLE;
    deadline = nowMs() + dev->readTimeout;
    while (got < dwBytesToRead)
    {
        struct pollfd pfd = { dev->fd, POLLIN, 0 };
        long long left = deadline - nowMs();
        int rc;
        ssize_t n;

        if (dev->readTimeout != 0 && left <= 0)
            break;
        rc = poll(&pfd, 1, (dev->readTimeout == 0) ? -1 : (int)left);
        if (rc < 0 && errno == EINTR)
            continue;
        if (rc < 0)
            break;
        if (rc == 0)
            break;
        n = recv(dev->fd, (char *)lpBuffer + got, dwBytesToRead - got, 0);
        if (n < 0 && errno == EINTR)
            continue;
        if (n <= 0)
        {
            /* The trip unit went away: as with a device unplugged, the read fails. */
            *lpBytesReturned = got;
            return FT_IO_ERROR;
        }
        got += (DWORD)n;
    }
    *lpBytesReturned = got;
    return FT_OK;
}

FT_STATUS FT_Write(FT_HANDLE ftHandle, void *lpBuffer, DWORD dwBytesToWrite, DWORD *lpBytesWritten)
{
    struct device *dev = ftHandle;
    DWORD sent = 0;

    *lpBytesWritten = 0;
    if (dev == NULL)
        return FT_INVALID_HANDLE;
    while (sent < dwBytesToWrite)
    {
        ssize_t n = send(dev->fd, (const char *)lpBuffer + sent, dwBytesToWrite - sent, MSG_NOSIGNAL);
        if (n < 0 && errno == EINTR)
            continue;
        if (n <= 0)
        {
            *lpBytesWritten = sent;
            return FT_IO_ERROR;
        }
        sent += (DWORD)n;
    }
    *lpBytesWritten = sent;
    return FT_OK;
}

FT_STATUS FT_Close(FT_HANDLE ftHandle)
{
    struct device *dev = ftHandle;

    if (dev == NULL)
        return FT_INVALID_HANDLE;
    close(dev->fd);
    free(dev);
    numOpen--;
    return FT_OK;
}
