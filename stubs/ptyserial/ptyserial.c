/* Stand-in for the modem lines of a real serial port, for a pseudo-terminal only. No serial
 * hardware exists here: socat makes a pseudo-terminal pair that plays the serial line, and Mono's
 * SerialPort fails to open it because a pseudo-terminal has no modem lines (TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC answer "Inappropriate ioctl for device"). Preloaded (LD_PRELOAD), this
 * answers those calls on a pseudo-terminal as a port with DSR, CTS and DCD up would, keeps what
 * was set, and hands every other call to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <sys/ioctl.h>

static int lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;

static int is_pty(int fd)
{
    char link[64], path[256];
    ssize_t n;
    snprintf(link, sizeof link, "/proc/self/fd/%d", fd);
    n = readlink(link, path, sizeof path - 1);
    if (n < 0) return 0;
    path[n] = 0;
    return strncmp(path, "/dev/pts/", 9) == 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && is_pty(fd))
    {
        int *bits = (int *)arg;
        if (request == TIOCMGET) *bits = lines;
        else if (request == TIOCMSET) lines = *bits | TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;
        else if (request == TIOCMBIS) lines |= *bits;
        else lines &= ~*bits;
        return 0;
    }
    return real_ioctl(fd, request, arg);
}
