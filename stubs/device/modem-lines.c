/*
 * Part of the device stand-in: an LD_PRELOAD shim for the program under Mono. Mono sets the RTS
 * line when it opens a serial port, but a pseudo-terminal has no modem lines and refuses
 * TIOCMGET and TIOCMSET with ENOTTY, so the port would not open. This keeps the lines in memory
 * instead wherever the terminal refuses them.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    int *lines = va_arg(args, int *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...)) dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, lines);
    if (result == 0 || errno != ENOTTY)
        return result;

    switch (request) {
    case TIOCMGET:
        *lines = modem_lines;
        return 0;
    case TIOCMSET:
        modem_lines = *lines;
        return 0;
    case TIOCMBIS:
        modem_lines |= *lines;
        return 0;
    case TIOCMBIC:
        modem_lines &= ~*lines;
        return 0;
    }
    return result;
}
