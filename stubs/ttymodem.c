/*
 * Stand-in for a serial device's driver, for tests and tries on a machine with no serial port.
 * Loaded with LD_PRELOAD (see serial.sh), it lets a pseudo-terminal answer as a serial port does:
 * - ioctl TIOCMGET, which a pty refuses with ENOTTY, succeeds with no modem line set;
 * - tcsetattr asks the pty for 8-bit frames without parity, which is all a pty keeps, and keeps
 *   the rest of what is asked (the speed among it) as it is.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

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
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && request == TIOCMGET)
    {
        *(int *)arg = 0;
        result = 0;
    }
    return result;
}

int tcsetattr(int fd, int optional_actions, const struct termios *termios_p)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios frame = *termios_p;

    if (!real_tcsetattr)
    {
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    }
    frame.c_cflag &= ~(CSIZE | PARENB | PARODD);
    frame.c_cflag |= CS8;
    return real_tcsetattr(fd, optional_actions, &frame);
}
