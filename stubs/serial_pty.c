/* Stand-in for the serial cable's modem-control lines, loaded with LD_PRELOAD.
 * A pseudo-terminal has no DTR or RTS, and Mono's SerialPort.Open sets them with ioctls that a
 * pty refuses (ENOTTY). This lets exactly those ioctls (TIOCMBIS, TIOCMBIC, TIOCMGET, TIOCMSET)
 * succeed on a terminal, reporting no lines set, and passes every other call through.
 * Build: cc -shared -fPIC -o serial_pty.so serial_pty.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *argument = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, argument);
    if (result == -1 && isatty(fd) &&
        (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)argument = 0;
        return 0;
    }
    return result;
}
