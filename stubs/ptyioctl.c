/*
 * Stand-in for the modem-control lines of a real serial port, preloaded (LD_PRELOAD) under
 * Mono. Mono's SerialPort sets DTR and RTS with TIOCMGET/TIOCMSET when it opens a port, and a
 * pseudo-terminal, the cable on this machine, answers those with ENOTTY, so Open fails. Where
 * the real ioctl fails with ENOTTY for TIOCMGET, TIOCMSET, TIOCMBIS or TIOCMBIC, this answers
 * as done (TIOCMGET gives no lines set); every other call passes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            *(int *)arg = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return result;
}
