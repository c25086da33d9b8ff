/* Stand-in support for the serial device (stubs/device): loaded with LD_PRELOAD into the program
 * or the test run that opens the stand-in's pty. Mono's SerialPort sets DTR and RTS through
 * modem-line ioctls that a pty refuses with ENOTTY; where TIOCMGET, TIOCMSET, TIOCMBIS or TIOCMBIC
 * fail so, this answers success (TIOCMGET: no lines set). Every other call is passed on unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
