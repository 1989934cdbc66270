/* Stand-in help for the board stand-in: an LD_PRELOAD shim that lets Mono open a pseudo-terminal
 * as a serial port. Debian's Mono 6.8 reads the modem lines (TIOCMGET) when it opens a port, and a
 * pseudo-terminal answers ENOTTY. Only where the real ioctl fails so, this answers the modem-line
 * requests from a stored word. Not used on a real serial port. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    int *lines;
    int result;

    va_start(args, request);
    lines = va_arg(args, int *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, lines);
    if (result == 0 || errno != ENOTTY)
        return result;
    switch (request) {
    case TIOCMGET: *lines = modem_lines; return 0;
    case TIOCMSET: modem_lines = *lines; return 0;
    case TIOCMBIS: modem_lines |= *lines; return 0;
    case TIOCMBIC: modem_lines &= ~*lines; return 0;
    }
    return result;
}
