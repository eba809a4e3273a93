/*
 * Stand-in for the serial cable's modem lines. Mono's SerialPort.Open sets DTR and RTS through
 * the modem ioctls, which a pseudo-terminal refuses with ENOTTY ("Inappropriate ioctl for device").
 * Preloaded (LD_PRELOAD) into the program, this answers only those refused modem ioctls as done,
 * with no lines raised; every other ioctl goes to the C library unchanged.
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
    int saved = errno;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        errno = saved;
        return 0;
    }
    return ret;
}
