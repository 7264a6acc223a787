/*
 * ptyshim: an LD_PRELOAD helper for running the program and the device stand-in on a socat
 * pty pair under Mono. It is not part of the program and does nothing on a real serial port.
 *
 * Mono's SerialPort.Open sets the modem lines (DTR/RTS) after configuring the port. A Linux
 * pty refuses the modem-line ioctls with ENOTTY, so Open fails with "Inappropriate ioctl for
 * device". This wraps ioctl: when TIOCMGET, TIOCMSET, TIOCMBIS or TIOCMBIC fails with ENOTTY,
 * the call succeeds instead (TIOCMGET reports DTR, RTS, CTS, DSR and CD on). Every other
 * request goes straight to the real ioctl.
 *
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyshim.so mono Program.exe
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
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY)
    {
        switch (request)
        {
        case TIOCMGET:
            if (arg)
                *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            errno = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            errno = 0;
            return 0;
        }
    }
    return result;
}
