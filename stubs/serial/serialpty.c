/* Stand-in for the modem-control lines (RTS, DTR, CTS, DSR, CD) of a real serial port.
 * Mono's SerialPort sets and reads these lines with ioctl; a pseudo-terminal (socat pty pair standing
 * for COMn) has none and refuses the calls, so the port cannot open. Loaded with LD_PRELOAD, this library
 * answers TIOCMBIS / TIOCMBIC / TIOCMSET / TIOCMGET on a pty from a line state it keeps per process;
 * every other call goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int lignes = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

static int est_pty(int fd)
{
    struct stat st;
    /* Unix98 pty slaves use the majors 136 to 143. */
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long requete, ...)
{
    static int (*vrai_ioctl)(int, unsigned long, ...) = 0;
    va_list ap;
    va_start(ap, requete);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!vrai_ioctl)
        vrai_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    if ((requete == TIOCMBIS || requete == TIOCMBIC || requete == TIOCMSET || requete == TIOCMGET) && est_pty(fd)) {
        int *bits = (int *)arg;
        switch (requete) {
        case TIOCMBIS: lignes |= *bits; break;
        case TIOCMBIC: lignes &= ~*bits; break;
        case TIOCMSET: lignes = *bits; break;
        case TIOCMGET: *bits = lignes; break;
        }
        return 0;
    }
    return vrai_ioctl(fd, requete, arg);
}
