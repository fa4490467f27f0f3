/* Stand-in for a serial port's modem lines, loaded with LD_PRELOAD.
 * Mono's SerialPort reads and sets the DTR/RTS lines with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC;
 * a pseudo-terminal's driver refuses those ioctls, so Mono can't open a socat pty as a port.
 * Where the driver refuses one of them, this answers it, keeping the line bits in a variable. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY) {
        int *bits = arg;
        switch (request) {
        case TIOCMGET: *bits = modem_lines; return 0;
        case TIOCMSET: modem_lines = *bits; return 0;
        case TIOCMBIS: modem_lines |= *bits; return 0;
        case TIOCMBIC: modem_lines &= ~*bits; return 0;
        }
    }
    return result;
}
