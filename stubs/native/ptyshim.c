/*
 * Stand-in for a serial port's modem lines (LD_PRELOAD shim; not part of the product).
 * The device stand-in (stubs/RfDevice) gives the programs a pty instead of a serial port. Mono's
 * SerialPort sets and reads the DTR/RTS modem lines when it opens a port, and a pty refuses those
 * ioctls with ENOTTY. This shim lets them succeed on a pty: TIOCMGET reports DTR, RTS, CTS, DSR
 * and CD as set; TIOCMSET/TIOCMBIS/TIOCMBIC do nothing. Every other ioctl goes to the C library.
 *
 * Built by stubs/RfDevice/RfDevice.csproj into stubs/native/bin/libptyshim.so.
 * Use: LD_PRELOAD=<repo>/stubs/native/bin/libptyshim.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY)
    {
        switch (request)
        {
        case TIOCMGET:
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return rc;
}
