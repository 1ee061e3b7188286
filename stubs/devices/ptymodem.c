/* Stand-in (LD_PRELOAD): lets Mono's SerialPort open a pseudo-terminal. SerialPort.Open reads and
 * sets the modem lines (DTR, RTS) with ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pty
 * refuses with ENOTTY; here such a refusal becomes success (lines DSR, CTS and CD on). Every other
 * ioctl goes unchanged to the C library.
 * Build: gcc -shared -fPIC -o libptymodem.so ptymodem.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long pozadavek, ...)
{
    static int (*skutecny)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, pozadavek);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!skutecny)
        skutecny = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int ret = skutecny(fd, pozadavek, arg);
    if (ret == -1 && errno == ENOTTY && (pozadavek == TIOCMGET || pozadavek == TIOCMSET
                                         || pozadavek == TIOCMBIS || pozadavek == TIOCMBIC)) {
        if (pozadavek == TIOCMGET)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    }
    return ret;
}
