/*
 * Stand-in for the serial driver's modem lines, not part of LORLANO. Mono 6.8's SerialPort.Open
 * sets DTR and RTS with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which the kernel refuses on a
 * pseudo-terminal (ENOTTY), so the port fails to open. Loaded with LD_PRELOAD, this answers those
 * four requests with success where the kernel says ENOTTY or EINVAL, and passes every other
 * ioctl through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    int modem_line = request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC;
    if (result == -1 && modem_line && (errno == ENOTTY || errno == EINVAL)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
