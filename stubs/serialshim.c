/*
 * Stand-in for the modem lines of a serial port, for running GalneZo against the
 * pseudo-terminal of stubs/dorderel.py (or of the tests) under Mono on Linux.
 * Mono's SerialPort.Open reads and sets the DTR/RTS lines; a pseudo-terminal refuses those
 * ioctls with ENOTTY, so Open fails. Loaded with LD_PRELOAD, this library answers the four
 * modem-line requests with success where the device refuses them, and passes every other
 * call through unchanged; a real serial port is unaffected.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (real_ioctl == 0)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        /* 疑似端末にはモデム線がない: 線はすべて落ちているものとして成功を返す */
        if (request == TIOCMGET && arg != 0)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return ret;
}
