/*
 * ptyshim.c - stand-in for the modem lines of a real serial port.
 *
 * The device stand-ins sit behind pseudo-terminals (socat PTY). Mono's SerialPort.Open() sets RTS/DTR
 * with modem-line ioctls, which a pseudo-terminal refuses with ENOTTY ("Inappropriate ioctl for device"),
 * so the port would not open. Loaded with LD_PRELOAD, this library answers success for TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC when the real call fails with ENOTTY (TIOCMGET then reports no lines set) and
 * changes nothing else.
 *
 * Build: gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
 * Use:   LD_PRELOAD=<abs path>/stubs/ptyshim.so mono ...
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
    int rc, saved = errno;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = saved;
        return 0;
    }
    return rc;
}
