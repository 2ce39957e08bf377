/*
 * Stand-in shim for the serial line, not part of the program: an LD_PRELOAD library that lets
 * Mono's SerialPort open a pseudo-terminal (the sensors stand-in's port). On open, Mono sets the
 * RTS/DTR modem lines; a pseudo-terminal has none, and those ioctl calls fail with ENOTTY. Here
 * they succeed instead; every other call is passed on unchanged.
 * Build: gcc -shared -fPIC -o stubs/libptyserial.so stubs/ptyserial.c -ldl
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
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return ret;
}
