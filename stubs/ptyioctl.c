/*
 * Serial-port preload (LD_PRELOAD): a pseudo-terminal has no modem-control lines, so it refuses
 * the TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC calls with which Mono's SerialPort.Open() sets DTR and
 * RTS. On a terminal that refuses them, this ioctl answers them with success (TIOCMGET giving no
 * line set); every other call goes to the real ioctl.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);

    if (real_ioctl == 0)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argument);

    if (result != 0 && isatty(fd) && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)argument = 0;
        result = 0;
    }
    return result;
}
