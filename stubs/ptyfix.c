/* Shim that lets Mono's System.IO.Ports open a pseudo-terminal (the link made by the stand-in
   stubs/nfc_gen2.py). Mono's SerialPort.Open reads and sets the modem lines, which a
   pseudo-terminal does not have, and fails with "Inappropriate ioctl for device". This wraps
   ioctl(): when the real call fails with ENOTTY on a modem-line request, it answers success, and
   TIOCMGET reports DSR, CTS and CD up.
   Build: gcc -shared -fPIC -o stubs/libptyfix.so stubs/ptyfix.c -ldl
   Use:   LD_PRELOAD=$PWD/stubs/libptyfix.so mono ... */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, req, arg);
    if (r < 0 && errno == ENOTTY &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    }
    return r;
}
