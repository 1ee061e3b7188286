/* Stand-in of the FTDI D2XX library (FTD2XX.dll), mapped for Mono by Communication.dll.config.
 * The "USB devices" are the running instrument simulators (pristroj.py): each one puts a symbolic
 * link named by its description (e.g. "MDtest SIM 1234") into /tmp/ftd2xx-sim pointing at its
 * pseudo-terminal. FT_ListDevices lists these links in name order, FT_Open opens the pty in raw
 * mode, FT_Read/FT_Write/FT_GetQueueStatus/FT_Purge work on it. Baud rate, latency, timeouts,
 * flow control and the other settings mean nothing on a pty and only return FT_OK.
 * Signatures follow the DllImport declarations of the classes (handle as a 64-bit value).
 * Build: gcc -shared -fPIC -o libftd2xx_sim.so ftd2xx.c */
#include <dirent.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <termios.h>
#include <unistd.h>

#define ADRESAR "/tmp/ftd2xx-sim"
#define FT_OK 0
#define FT_DEVICE_NOT_FOUND 2
#define FT_IO_ERROR 4
#define FT_LIST_NUMBER_ONLY 0x80000000u
#define FT_LIST_BY_INDEX 0x40000000u

/* Jen odkazy, které vedou na existující pty (simulátor běží). */
static int platny(const struct dirent *d)
{
    char cesta[512];
    struct stat st;
    snprintf(cesta, sizeof cesta, ADRESAR "/%s", d->d_name);
    return d->d_name[0] != '.' && stat(cesta, &st) == 0;
}

/* Počet zařízení; název zařízení s indexem i jde do nazev (když existuje). */
static int seznam(unsigned i, char *nazev, size_t velikost)
{
    struct dirent **polozky;
    int n = scandir(ADRESAR, &polozky, platny, alphasort);
    for (int k = 0; k < n; k++) {
        if ((unsigned)k == i && nazev)
            snprintf(nazev, velikost, "%s", polozky[k]->d_name);
        free(polozky[k]);
    }
    if (n < 0)
        return 0;
    free(polozky);
    return n;
}

int FT_ListDevices(void *arg1, void *arg2, uint32_t flags)
{
    if (flags & FT_LIST_NUMBER_ONLY) {
        *(uint32_t *)arg1 = seznam(0, NULL, 0);
        return FT_OK;
    }
    if (flags & FT_LIST_BY_INDEX) {
        /* Popis i sériové číslo zařízení je název odkazu; buffer má 64 bajtů. */
        unsigned i = (uint32_t)(uintptr_t)arg1;
        return i < (unsigned)seznam(i, arg2, 64) ? FT_OK : FT_DEVICE_NOT_FOUND;
    }
    return FT_DEVICE_NOT_FOUND;
}

int FT_Open(uint32_t i, uint64_t *handle)
{
    char nazev[256], cesta[512];
    struct termios t;
    if (i >= (unsigned)seznam(i, nazev, sizeof nazev))
        return FT_DEVICE_NOT_FOUND;
    snprintf(cesta, sizeof cesta, ADRESAR "/%s", nazev);
    int fd = open(cesta, O_RDWR | O_NOCTTY | O_NONBLOCK);
    if (fd < 0)
        return FT_DEVICE_NOT_FOUND;
    tcgetattr(fd, &t);
    cfmakeraw(&t);
    tcsetattr(fd, TCSANOW, &t);
    *handle = (uint64_t)fd + 1;
    return FT_OK;
}

int FT_Close(uint64_t h)
{
    return close((int)h - 1) == 0 ? FT_OK : FT_IO_ERROR;
}

int FT_Read(uint64_t h, void *buffer, uint32_t kolik, uint32_t *precteno)
{
    ssize_t n = read((int)h - 1, buffer, kolik);
    *precteno = n > 0 ? (uint32_t)n : 0;
    return FT_OK;
}

int FT_Write(uint64_t h, void *buffer, uint32_t kolik, uint32_t *zapsano)
{
    uint32_t hotovo = 0;
    while (hotovo < kolik) {
        ssize_t n = write((int)h - 1, (char *)buffer + hotovo, kolik - hotovo);
        if (n < 0)
            return FT_IO_ERROR;
        hotovo += n;
    }
    *zapsano = hotovo;
    return FT_OK;
}

int FT_GetQueueStatus(uint64_t h, uint32_t *vefronte)
{
    int n = 0;
    if (ioctl((int)h - 1, FIONREAD, &n) != 0)
        return FT_IO_ERROR;
    *vefronte = n;
    return FT_OK;
}

/* Bit 1 čistí příjem. Vysílání se nečistí: co se zapíše, jde hned do pty. */
int FT_Purge(uint64_t h, uint32_t maska)
{
    if (maska & 1)
        tcflush((int)h - 1, TCIFLUSH);
    return FT_OK;
}

#define BEZ_UCINKU(jmeno) int jmeno() { return FT_OK; }
BEZ_UCINKU(FT_OpenEx) BEZ_UCINKU(FT_SetBaudRate) BEZ_UCINKU(FT_SetDataCharacteristics)
BEZ_UCINKU(FT_SetFlowControl) BEZ_UCINKU(FT_SetDtr) BEZ_UCINKU(FT_ClrDtr) BEZ_UCINKU(FT_SetRts)
BEZ_UCINKU(FT_ClrRts) BEZ_UCINKU(FT_GetModemStatus) BEZ_UCINKU(FT_SetChars)
BEZ_UCINKU(FT_SetTimeouts) BEZ_UCINKU(FT_SetBreakOn) BEZ_UCINKU(FT_SetBreakOff)
BEZ_UCINKU(FT_GetStatus) BEZ_UCINKU(FT_SetEventNotification) BEZ_UCINKU(FT_ResetDevice)
BEZ_UCINKU(FT_SetDivisor) BEZ_UCINKU(FT_GetLatencyTimer) BEZ_UCINKU(FT_SetLatencyTimer)
BEZ_UCINKU(FT_GetBitMode) BEZ_UCINKU(FT_SetBitMode) BEZ_UCINKU(FT_SetUSBParameters)
